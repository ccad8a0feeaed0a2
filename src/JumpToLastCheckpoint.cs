using UnityEngine;

/// <summary>
/// On the menu: its button jumps the player to the checkpoint that SetCheckpoint last set.
/// </summary>
public class JumpToLastCheckpoint : MonoBehaviour {

	public int oneToJumpTo;
	public GameObject[] Checkpoints;
	private GameObject gvrmain;

	void Start () {
		gvrmain = GameObject.Find ("GvrMain");
	}

	public void Jump () {
		gvrmain.transform.position = Checkpoints[oneToJumpTo].transform.position;
	}
}
