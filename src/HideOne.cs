/*
 * Deactivates HideObject when a GameController-tagged collider enters this trigger.
 */
using UnityEngine;

public class HideOne : MonoBehaviour {
	
	public GameObject HideObject;

	void OnTriggerEnter(Collider col){
		if(col.tag == "GameController"){
			HideObject.active = false;

		}
	}
}
