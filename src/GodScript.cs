/*
 * Runs game progression on a one-second cycle. It compares the box-pickup Score with the five
 * ScoreToPass thresholds to remove barriers and post one-time messages through the MyGUI on this
 * object. It also plays a timed crash sequence while Death counts down, and it announces ordinary
 * pickups. SaySomething reads Score and ScoreToPass, and ShowEndSlideShow calls EndVrtiledSail
 * when its slides finish.
 */
using UnityEngine;

public class GodScript : MonoBehaviour {

	public int Score;
	private int oldScore;
	public GameObject BarrierSwim;
	public GameObject BarrierSilly;
	public GameObject BarrierForest;
	public GameObject BarrierForestKayak;
	public GameObject BarrierBoat;
	public GameObject BoatSail;
	public GameObject BoatSailSandBanks;
	public GameObject KayakObject;
	public GameObject VrTiledObject;
	public GameObject VrTiledObject2;
	public bool NotCurrentlyGivingDirection = true;
	public bool RunVrTiledTexture;
	public bool spinning;
	private GameObject blackScreen;
	private GameObject floorpannel;
	public GameObject recticle;
	/// <summary>
	/// MyGodCycle reads indices 0 to 4 in this order: ocean, forest, kayak, climbing, sail. The 180
	/// total for the final message is fixed in code.
	/// </summary>
	public int[] ScoreToPass = new int[5];
	/// <summary>
	/// -1 means idle; any value of 0 or more runs the crash countdown, which drops by one each
	/// cycle (one second).
	/// </summary>
	public int Death = -1;
	private bool SayKayakOnce = true;
	private bool SayBlockSwimOnce = true;
	private bool SayBlockForestOnce = true;
	private bool SayBlockBoatOnce = true;
	private bool SayBlockSillyOnce = true;
	private bool SayFoundAllOnce = true;
	public GameObject BubblesForWin;
	private GameObject gvrmain;
	private GvrHead Head;
	// Use this for initialization
	void Start () {
		// The first cycle runs 0.2 seconds in, after the Find calls below have filled their
		// fields, then every second.
		InvokeRepeating("MyGodCycle", 0.2f, 1.0f);
		blackScreen = GameObject.Find ("FadeToBlack");
		floorpannel = GameObject.Find ("FloorInputParent");
		blackScreen.active = false;
		KayakObject.active = false;
		gvrmain = GameObject.Find ("GvrMain");
		Head = Camera.main.GetComponent<StereoController> ().Head;
	}

	void Awake(){
	}

	void MyGodCycle(){
		//enables player rotation
		if (Input.GetMouseButton (0)) {
				// A press on the left quarter of the screen sets the rig's yaw to minus the head's
				// local yaw, so the combined view snaps to face world yaw zero.
				if (Input.mousePosition.x < Screen.width / 4) {
				gvrmain.transform.eulerAngles = new Vector3 (gvrmain.transform.eulerAngles.x, -Head.transform.localEulerAngles.y, gvrmain.transform.eulerAngles.z);
		
				}
		}

	bool make_announce = false;
	// While a threshold message is still showing, this stays false, so the pickup message can't
	// replace it.
	if(!GetComponent<MyGUI> ().displayInfo){
			NotCurrentlyGivingDirection = true;		
	}
		// Barriers are reapplied every cycle, but each message is posted once. If one cycle
		// crosses several thresholds, each message overwrites myString and only the last is shown.
		// For example, a jump past ScoreToPass[0] and [1] shows only the axe text.
		if(Score >= ScoreToPass[0]){
			//blockade to ocean
			BarrierSwim.active = false;
				if(SayBlockSwimOnce){
					SayBlockSwimOnce = false;
					make_announce = false;			
					GetComponent<MyGUI>().myString = ("This scuba tank will come in handy:" + Score + "/ " + ScoreToPass[0]);
					GetComponent<MyGUI>().displayInfo = true;
					NotCurrentlyGivingDirection = false;			
				}	
		}

		if(Score >= ScoreToPass[1]){
			BarrierForest.active = false;
			if(SayBlockForestOnce){
				SayBlockForestOnce = false;
				make_announce = false;
				GetComponent<MyGUI>().myString = ("This axe should clear those dead branches:" + Score + "/ " + ScoreToPass[1]);
				GetComponent<MyGUI>().displayInfo = true;
				NotCurrentlyGivingDirection = false;
			}	
		}

		//enough wood collected: open the river bank and show the kayak, which starts inactive
		if(Score >= ScoreToPass[2]){
			BarrierForestKayak.active = false;
			KayakObject.active = true;
				if(SayKayakOnce){
				SayKayakOnce = false;
				make_announce = false;
				GetComponent<MyGUI>().myString = ("That should be enough wood to paddle up river: " +  Score + "/ " + ScoreToPass[2]);
				GetComponent<MyGUI>().displayInfo = true;
				NotCurrentlyGivingDirection = false;
		}
		}

		if(Score >= ScoreToPass[3]){
			BarrierSilly.active = false;
			if(SayBlockSillyOnce){
				SayBlockSillyOnce = false;
				make_announce = false;
				GetComponent<MyGUI>().myString = ("These shoes should help with climbing: " + Score + "/ " + ScoreToPass[3]);
				GetComponent<MyGUI>().displayInfo = true;
				NotCurrentlyGivingDirection = false;
		}
		}

		if(Score >= ScoreToPass[4]){
			BarrierBoat.active = false;
			BoatSail.active = true;
			BoatSailSandBanks.active = true;
			if(SayBlockBoatOnce){
				SayBlockBoatOnce = false;
				make_announce = false;
				GetComponent<MyGUI>().myString = ("This fabric could make a good sail: " + Score + "/ " + ScoreToPass[4]);
				GetComponent<MyGUI>().displayInfo = true;
				NotCurrentlyGivingDirection = false;
		}
		}

		if(Score >= 180){
			if(SayFoundAllOnce){
				SayFoundAllOnce = false;
				make_announce = false;
				GetComponent<MyGUI>().myString = ("Congratulations you found all the boxes in the game!!!!!!: " + Score + "/ " + 180);
				GetComponent<MyGUI>().displayInfo = true;
				NotCurrentlyGivingDirection = false;
				BubblesForWin.active = true;
			}
		}
	

		// This runs before the decrement below, so the restore comes one cycle after Death reaches
		// 0. From 40, messages appear at 38 and 5, the tiled effect starts at 27, and respawn runs
		// on cycle 41.
		if(Death == 0){
			Debug.Log("respawn");
			blackScreen.active = false;
			floorpannel.active = true;
			recticle.active = true;
			Death = -1;
		}

		if(Death >= 0){
			Death -= 1;
			floorpannel.active = false;
			if(Death == 38){
				GetComponent<MyGUI>().myString = ("Aghh this is going to hurt!...");
				GetComponent<MyGUI>().displayInfo = true;
				recticle.active = false;
			}
			if(Death == 27){
				God_Kickoff_VrTiled();
			}
			if(Death == 5){
				GetComponent<MyGUI>().myString = ("It's no good, time to ditch the plane...");
				GetComponent<MyGUI>().displayInfo = true;
			}
		}

		//if no info is displaying.	
		if(Score != oldScore){
		if(NotCurrentlyGivingDirection){
			make_announce = true;
		}
			oldScore = Score;
			if(make_announce){
				GetComponent<MyGUI>().myString = ("Picked up Box!: Score = " + GetComponent<GodScript> ().Score);
				GetComponent<MyGUI>().displayInfo = true;
				Debug.Log (Score);
			}
		}
	}

	void God_Kickoff_VrTiled(){
		VrTiledObject.active = true;
		RunVrTiledTexture = true;
	}

	public void EndVrtiled(){
		VrTiledObject.active = false;
		RunVrTiledTexture = false;
	}

	public void EndVrtiledSail(){
		VrTiledObject2.active = false;
		blackScreen.active = false;
	}
}
