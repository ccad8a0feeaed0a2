/*
 * When the player enters this trigger, it resizes the GvrMain CharacterController to MyHeight and
 * MyRadius. The values stay until another trigger changes them.
 */
using UnityEngine;

public class SetGVRMainHeight : MonoBehaviour {
	private GameObject gvrmain;
	public float MyHeight = 4.8f;
	public float MyRadius = 0.8f;
	
	// Use this for initialization
	void Start () {
		gvrmain = GameObject.Find ("GvrMain");
	}

	void OnTriggerEnter(Collider col){
		if(col.tag == "GameController"){
			gvrmain.GetComponent<CharacterController>().height = MyHeight;
			gvrmain.GetComponent<CharacterController>().radius = MyRadius;
		}
	}

}
