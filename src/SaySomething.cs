/*
 * Shows a message when the player enters this trigger. With Block set, it reports Score against
 * the chosen ScoreToPass entry; otherwise it shows needed as written.
 */
using UnityEngine;

public class SaySomething : MonoBehaviour {

	private GameObject God;
	public string needed;
	public short ScoreToPassIndex;
	public bool SayOnlyOnce = true;
	public bool Block = true;

	// Use this for initialization
	void Start () {
		God = GameObject.Find ("GodObject");
	}
	void OnTriggerEnter(Collider col){
		if(col.tag == "GameController"){

			if (Block) {
				God.GetComponent<MyGUI>().myString = ("I need to find " + needed + ": " +  God.GetComponent<GodScript> ().Score + "/ " + God.GetComponent<GodScript>().ScoreToPass[ScoreToPassIndex]);
				} else {
				God.GetComponent<MyGUI>().myString = needed;

				if(SayOnlyOnce){
					// With the collider disabled, this trigger can't fire again.
					GetComponent<Collider>().enabled = false;
				}
			}

			God.GetComponent<MyGUI>().displayInfo = true;			
		}
	}
}
