/*
 * Builds a fresh host scene holding the objects the game scripts find by name or are handed, and
 * sets each script's fields before any frame runs, so Start and Update come only from later
 * Host.Frame calls. Make registers an object with the host and sets its active flag; Zone adds a
 * trigger collider and the script; Place puts a marker at a position; Teleport gives both teleport
 * zones the same train, head, reticle and cave objects. The program and both test classes build a
 * Scene and then drive it through Host.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as the scene file would hold it: the objects that the scripts
/// find by name or are handed, and a zone or object for each script. Nothing has started yet.
/// </summary>
public class Scene {

	public GodScript God;
	public MyGUI Gui;
	public Text Text;
	public GameObject GvrMain;
	public GameObject Head;
	public CharacterController Player;
	public HideOne HideZone;
	public SaySomething BlockZone;
	public SaySomething HintZone;
	public JumpToLastCheckpoint Menu;
	public SetCheckpoint CheckpointZone0;
	public SetCheckpoint CheckpointZone1;
	public SetGVRMainHeight HeightZone;
	public Show1Hide1 BridgeZone;
	public teleportToCave SailZone;
	public teleportToCave TrainZone;
	public TrainMover Train;
	public ShowEndSlideShow SlideShow;

	public Scene () {
		// Clears the host's object list and input first; each test builds a new Scene, and without
		// this the last scene's objects would still get frames and be found by name.
		Host.Reset ();
		God = Make ("GodObject").AddComponent<GodScript> ();
		// Indexed by a zone's ScoreToPassIndex; ZoneTests set index 2, so a score of 35 is shown
		// against 60.
		God.ScoreToPass = new int[] { 20, 40, 60, 80, 100 };
		God.BarrierSwim = Make ("BarrierSwim");
		God.BarrierForest = Make ("BarrierForest");
		God.BarrierForestKayak = Make ("BarrierForestKayak");
		God.BarrierSilly = Make ("BarrierSilly");
		God.BarrierBoat = Make ("BarrierBoat");
		// Objects made inactive get no Start or Update from Host, and GameObject.Find skips them,
		// until something activates them.
		God.BoatSail = Make ("BoatSail", false);
		God.BoatSailSandBanks = Make ("BoatSailSandBanks", false);
		God.KayakObject = Make ("Kayak");
		God.VrTiledObject = Make ("VrTiled", false);
		God.VrTiledObject2 = Make ("VrTiledSail");
		God.BubblesForWin = Make ("BubblesForWin", false);
		God.recticle = Make ("Reticle");
		Gui = God.gameObject.AddComponent<MyGUI> ();
		Gui.fadeTime = 10;
		Gui.Canvas = Make ("Canvas", false);
		Gui.TextBackground = Make ("TextBackground");
		Gui.TextBackground.AddComponent<Renderer> ();
		Text = Make ("Text").AddComponent<Text> ();
		Make ("FadeToBlack");
		Make ("FloorInputParent");

		// JumpToLastCheckpoint finds the rig by this name in its Start.
		GvrMain = Make ("GvrMain");
		GvrMain.tag = "GameController";
		Player = GvrMain.AddComponent<CharacterController> ();
		GvrMain.AddComponent<CharacterMotor> ();
		GvrMain.AddComponent<FPSInputController> ();
		Head = Make ("Head");
		Head.transform.parent = GvrMain.transform;
		GameObject camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.parent = Head.transform;
		camera.AddComponent<Camera> ();
		camera.AddComponent<StereoController> ().Head = Head.AddComponent<GvrHead> ();

		HideZone = Zone<HideOne> ("DeadBranchesZone");
		HideZone.HideObject = Make ("DeadBranches");
		BlockZone = Zone<SaySomething> ("OceanBlockZone");
		BlockZone.needed = "a scuba tank";
		HintZone = Zone<SaySomething> ("LakeHintZone");
		HintZone.Block = false;
		HintZone.needed = "Boxes float near the lake";
		Menu = Make ("Menu").AddComponent<JumpToLastCheckpoint> ();
		// Checkpoint 0 is at the origin and checkpoint 1 at (40, 2, 60); CheckpointZone1 sets
		// index 1 and CheckpointZone0 keeps the default 0.
		Menu.Checkpoints = new GameObject[] { Place ("Checkpoint0", 0, 0, 0), Place ("Checkpoint1", 40, 2, 60) };
		CheckpointZone0 = Zone<SetCheckpoint> ("CheckpointZone0");
		CheckpointZone0.Menu = Menu.gameObject;
		CheckpointZone1 = Zone<SetCheckpoint> ("CheckpointZone1");
		CheckpointZone1.Menu = Menu.gameObject;
		CheckpointZone1.Checkpoint = 1;
		HeightZone = Zone<SetGVRMainHeight> ("CliffZone");
		BridgeZone = Zone<Show1Hide1> ("BridgeZone");
		BridgeZone.ShowObject = Make ("Bridge");
		BridgeZone.HideObject = Make ("Rocks");
		BridgeZone.PlusReverse = true;

		// Made before the teleport zones, because Teleport hands them Train.gameObject; disabled,
		// so Host sends it no Update until something enables it.
		Train = Make ("Train").AddComponent<TrainMover> ();
		Train.enabled = false;
		Train.velocity = new Vector3 (0, 0, 5);
		SailZone = Teleport ("SailZone", Place ("SailBoat", -30, 0, 80));
		SailZone.Sailing = true;
		SailZone.HideOceanBlock = true;
		SailZone.enableCharacterControler = true;
		TrainZone = Teleport ("TrainZone", Place ("TrainSeat", 100, 1, 0));
		TrainZone.teleportTo.transform.eulerAngles = new Vector3 (0, 90, 0);
		TrainZone.GetInTrain = true;

		SlideShow = Make ("EndSlideShow", false).AddComponent<ShowEndSlideShow> ();
		SlideShow.gameObject.AddComponent<Renderer> ();
		SlideShow.uvAnimationTileX = 3;
		SlideShow.uvAnimationTileY = 3;
		// FadeToBlack was made active earlier in this constructor, so Find returns it; an inactive
		// one would give null.
		SlideShow.blackScreen = GameObject.Find ("FadeToBlack");
	}

	teleportToCave Teleport (string name, GameObject to) {
		teleportToCave zone = Zone<teleportToCave> (name);
		zone.teleportTo = to;
		zone.train = Train.gameObject;
		zone.Parent = Train.gameObject;
		zone.Head = Head;
		zone.FloorPannel = GameObject.Find ("FloorInputParent");
		zone.Recticle = God.recticle;
		// The first teleport zone made creates CaveForest and BlockOceanSwim; the second finds
		// those, so both zones act on the same objects.
		zone.CaveForest = GameObject.Find ("CaveForest") ?? Make ("CaveForest");
		zone.BlockOceanSwim = GameObject.Find ("BlockOceanSwim") ?? Make ("BlockOceanSwim");
		return zone;
	}

	static T Zone<T> (string name) where T : MonoBehaviour, new() {
		GameObject zone = Make (name);
		// Host.Trigger reads this collider's enabled flag, so a zone without a collider would
		// throw there.
		zone.AddComponent<Collider> ();
		return zone.AddComponent<T> ();
	}

	static GameObject Place (string name, float x, float y, float z) {
		GameObject place = Make (name);
		place.transform.position = new Vector3 (x, y, z);
		return place;
	}

	static GameObject Make (string name, bool active = true) {
		GameObject made = new GameObject (name);
		made.active = active;
		return made;
	}
}
