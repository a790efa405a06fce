using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the game's shared state: the press and crush flags, the player's counts and the shop's
/// purchases, the pressing speed, and the list of all collectible item objects.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager gameInstance;

	public static bool crushing;
	public static bool touchingTop;
	public static bool gameOn;
	public static bool down;
	public static bool isOnPowerSection;
	public static float pressure;
	public static int subscribers;
	public static int amountOfCrushedItemsTotalIndependent;
	public static bool thisIsCheatBuild = false;

	/// <summary>
	/// Set by the shop once a collection is bought.
	/// </summary>
	public static bool hasPurchasedCollection2;
	public static bool hasPurchasedCollection3;
	public static bool hasPurchasedCollection4;
	public static bool hasPurchasedCollection5;

	public float pressingSpeed;
	public float defaultPressingSpeed;
	public List<GameObject> allObjects;

	void Awake()
	{
		gameInstance = this;
	}

	public void SetPressingSpeedToDefault()
	{
		pressingSpeed = defaultPressingSpeed;
	}

	public int GetRequestedItemIndexInAllObjects(GameObject item)
	{
		return allObjects.IndexOf(item);
	}

	/// <summary>
	/// True once the item has been crushed at least once: its count in "ItemAmountSave", at its
	/// index in allObjects, is above 0.
	/// </summary>
	public bool IsRequestedItemDestroyed(GameObject item)
	{
		return DataCollection.dataInstance.ReturnValueFromCharacters((PlayerPrefs.GetString("ItemAmountSave"))[GetRequestedItemIndexInAllObjects(item)].ToString()) > 0;
	}
}
