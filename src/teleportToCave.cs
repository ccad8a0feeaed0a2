/*
 * Moves the player rig to teleportTo when a GameController-tagged collider enters this trigger,
 * and resets move speeds and auto walk. Its bool fields add steps: re-enabling the controller,
 * shrinking it for the kayak, removing the ocean block, riding the train, and hiding the floor
 * panel and reticle. caveActive decides whether CaveForest and the train are touched at all.
 */
using UnityEngine;

public class teleportToCave : MonoBehaviour {

	private GameObject gvrmain;
	private CharacterController controller;
	private CharacterMotor Motor;
	public GameObject teleportTo;
	public bool GetInTrain;
	public bool Sailing;	
	public bool KeepHidden;	
	public bool HideOceanBlock;	
	public bool enableCharacterControler;
	public GameObject train;
	public GameObject Head;
	public GameObject Parent;
	public GameObject FloorPannel;
	public GameObject BlockOceanSwim;
	public GameObject Recticle;
	public GameObject CaveForest;
	public bool caveActive = true;
	public bool caveActiveStart = true;
	private float defaultSpeed = 5.0f;


	// Use this for initialization
	void Start () {
		gvrmain = GameObject.Find ("GvrMain");
		Motor = gvrmain.GetComponent<CharacterMotor>();

		// CaveForest starts hidden. A GetInTrain trigger shows it again and any other trigger
		// hides it, in both cases only while caveActive is set.
		if (caveActiveStart) {
			CaveForest.active = false;
		}
	}

	void OnTriggerEnter(Collider col){
		if(col.tag == "GameController"){

			//reactivate controler
			if(enableCharacterControler){
				gvrmain.GetComponent<CharacterController>().enabled= true;
			}

			if(Sailing){
				//make character controler fit the kayak submerged in the water
				gvrmain.GetComponent<CharacterController>().height = 0.2f;
				gvrmain.GetComponent<CharacterController>().radius = 0.2f;
			}

			if(HideOceanBlock){
				BlockOceanSwim.active = false;
			}
			gvrmain.transform.position = teleportTo.transform.position;

			// Subtracting the head's local yaw makes the combined view face teleportTo's heading,
			// whichever way the player is looking.
			gvrmain.transform.eulerAngles = teleportTo.transform.eulerAngles + new Vector3(0,-Head.transform.localEulerAngles.y,0);

			//make the controller move at the beginning
			Motor.movement.maxForwardSpeed = defaultSpeed;
			Motor.movement.maxSidewaysSpeed = defaultSpeed;
			Motor.movement.maxBackwardsSpeed = defaultSpeed;

			//make sure auto walk is turned off:
			gvrmain.GetComponent<FPSInputController>().checkAutoWalk = false;

			if(GetInTrain){
				if(caveActive){
					CaveForest.active = true;
				}

				 gvrmain.transform.eulerAngles = teleportTo.transform.eulerAngles + new Vector3(0,-Head.transform.localEulerAngles.y,0);
				//changed upper line to accomodate head for slide show
				gvrmain.transform.parent = Parent.transform;
				if(caveActive){
				train.GetComponent<TrainMover>().enabled = true;
				FloorPannel.active = false;
				}
			}
			else{if(caveActive){
					CaveForest.active = false;
				}	
			}
			if(KeepHidden){
				FloorPannel.active = false;
				Recticle.active= false;
			}
		}
	}
}
