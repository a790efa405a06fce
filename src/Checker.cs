/*
 * Sets GameManager.crushing while a collider whose tag contains "Item" overlaps this trigger. On
 * exit it clears the flag and restores the default pressing speed.
 */
using UnityEngine;

public class Checker : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag.Contains("Item"))
		{
			GameManager.crushing = true;
		}
	}

	private void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.tag.Contains("Item"))
		{
			GameManager.crushing = false;
			GameManager.gameInstance.SetPressingSpeedToDefault();
		}
	}
}
