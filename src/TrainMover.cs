using UnityEngine;

/// <summary>
/// On the train: disabled until teleportToCave enables it, then moves the train, and the rig
/// parented to it, every frame.
/// </summary>
public class TrainMover : MonoBehaviour {

	public Vector3 velocity;

	void Update () {
		transform.position = transform.position + velocity * Time.deltaTime;
	}
}
