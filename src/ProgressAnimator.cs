/*
 * Fires the Animator's "Show" trigger after a delay that grows with the parent's position among
 * its siblings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProgressAnimator : MonoBehaviour
{
	private int parentIndex;

    void Start()
    {
		parentIndex = transform.parent.GetSiblingIndex();
		StartCoroutine(Wait());
    }

	IEnumerator Wait()
	{
		float waitTime = .01f;
		// Each sibling slot adds 0.15 s, so parent index 2 waits 0.01 + 0.30 = 0.31 s.
		waitTime += .15f * parentIndex;
		yield return new WaitForSeconds(waitTime);
		this.gameObject.GetComponent<Animator>().SetTrigger("Show");
	}
}
