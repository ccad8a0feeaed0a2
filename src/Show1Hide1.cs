using UnityEngine;

public class Show1Hide1 : MonoBehaviour {

	public GameObject ShowObject;
	public GameObject HideObject;
	public bool PlusReverse;


	/// <summary>
	/// With PlusReverse the pair starts in its exited state, and leaving the zone undoes entering.
	/// Without it the swap is one way.
	/// </summary>
	void Start () {
		//if normal mode with reverse turned on start with first gameobject off
		if (PlusReverse) {
			ShowObject.active = false;
			HideObject.active = true;
		}
	}
	void OnTriggerEnter(Collider col){
		if(col.tag == "GameController"){
			ShowObject.active = true;
			HideObject.active = false;
		}
	}

	void OnTriggerExit(Collider col){
		//if reverse mode is turned on for this code (default off)
		if(PlusReverse){
			if(col.tag == "GameController"){
				ShowObject.active = false;
				HideObject.active = true;
			}
		}
	}
}
