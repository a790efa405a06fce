/*
 * Keeps GameManager.touchingTop true while a collider tagged Crusher is inside this 2D trigger.
 */
using UnityEngine;

public class TopDetector : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col){

		if (col.gameObject.tag == "Crusher") { GameManager.touchingTop = true;}
	}


	void OnTriggerExit2D(Collider2D col){
		if (col.gameObject.tag == "Crusher") {GameManager.touchingTop = false;}
	}

}
