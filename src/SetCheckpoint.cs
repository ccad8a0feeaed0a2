/*
 * When the player enters this trigger, it records Checkpoint as the Menu's JumpToLastCheckpoint
 * target, replacing any earlier value.
 */
using UnityEngine;

public class SetCheckpoint : MonoBehaviour {

	public int Checkpoint;
	public GameObject Menu;
	void OnTriggerEnter(Collider col){
		if(col.tag == "GameController"){
			Menu.GetComponent<JumpToLastCheckpoint>().oneToJumpTo = Checkpoint;
		}
	}

}
