/*
 * Drives each zone script by sending trigger messages straight through Host.Enter and Host.Exit,
 * with the player's controller or a stray ball as the collider, then checks positions, sizes and
 * active flags. As in GodTests, each test builds a fresh Scene and plays one frame, so every
 * active, enabled script has had Start. A message reaches a zone only while the zone is active and
 * its collider is enabled.
 */
using UnityEngine;
using Xunit;

// The zones and the train, in the example's scene; a ball is a collider that is not the player's.
[Collection ("Scene")]
public class ZoneTests {

	Scene s = new Scene ();
	/// <summary>
	/// Declared after s, so it is made after Scene's Host.Reset; entries by the ball are expected
	/// to change nothing.
	/// </summary>
	Collider ball = new GameObject ("Ball").AddComponent<Collider> ();

	public ZoneTests () {
		Host.Frame ();
	}

	void Enter (Collider col, MonoBehaviour zone) {
		Host.Enter (col, zone.gameObject);
	}

	[Fact]
	public void HideOneHidesForGood () {
		Enter (ball, s.HideZone);
		Assert.True (s.HideZone.HideObject.active);
		Enter (s.Player, s.HideZone);
		Host.Exit (s.Player, s.HideZone.gameObject);
		Assert.False (s.HideZone.HideObject.active);
	}

	[Fact]
	public void SaySomethingBlockSaysProgressEachEntryAndOtherZonesOnce () {
		s.God.Score = 35;
		s.BlockZone.ScoreToPassIndex = 2;
		Enter (ball, s.BlockZone);
		Assert.False (s.Gui.displayInfo);
		for (int entry = 0; entry < 2; entry++) {
			s.Gui.myString = null;
			Enter (s.Player, s.BlockZone);
			Assert.Equal ("I need to find a scuba tank: 35/ 60", s.Gui.myString);
		}
		Enter (s.Player, s.HintZone);
		Assert.Equal ("Boxes float near the lake", s.Gui.myString);
		Assert.True (s.Gui.displayInfo);
		s.Gui.myString = null;
		Enter (s.Player, s.HintZone);
		Assert.Null (s.Gui.myString);
	}

	[Fact]
	public void LastCheckpointEnteredIsWhereTheMenuJumps () {
		s.GvrMain.transform.position = new Vector3 (9, 9, 9);
		Enter (s.Player, s.CheckpointZone1);
		Enter (s.Player, s.CheckpointZone0);
		// The ball's entry must not move the last checkpoint back to 1.
		Enter (ball, s.CheckpointZone1);
		s.Menu.Jump ();
		Assert.Equal (new Vector3 (0, 0, 0), s.GvrMain.transform.position);
		Enter (s.Player, s.CheckpointZone1);
		s.Menu.Jump ();
		Assert.Equal (new Vector3 (40, 2, 60), s.GvrMain.transform.position);
	}

	[Fact]
	public void SetGVRMainHeightResizesThePlayer () {
		Enter (ball, s.HeightZone);
		// Still the controller's default height of 2 after the ball's entry.
		Assert.Equal (2, s.Player.height);
		Enter (s.Player, s.HeightZone);
		Assert.Equal (4.8f, s.Player.height);
		Assert.Equal (0.8f, s.Player.radius);
	}

	[Fact]
	public void Show1Hide1SwapsAndWithPlusReverseUndoesOnLeaving () {
		GameObject bridge = s.BridgeZone.ShowObject, rocks = s.BridgeZone.HideObject;
		Assert.False (bridge.active);
		Enter (s.Player, s.BridgeZone);
		// The ball leaving must not undo the swap.
		Host.Exit (ball, s.BridgeZone.gameObject);
		Assert.True (bridge.active && !rocks.active);
		Host.Exit (s.Player, s.BridgeZone.gameObject);
		Assert.True (!bridge.active && rocks.active);
		s.BridgeZone.PlusReverse = false;
		Enter (s.Player, s.BridgeZone);
		Host.Exit (s.Player, s.BridgeZone.gameObject);
		Assert.True (bridge.active && !rocks.active);
	}

	[Fact]
	public void TeleportIntoTheTrain () {
		GameObject floor = GameObject.Find ("FloorInputParent");
		s.Head.transform.localEulerAngles = new Vector3 (0, 20, 0);
		s.GvrMain.GetComponent<FPSInputController> ().checkAutoWalk = true;
		Assert.False (s.TrainZone.CaveForest.active);
		Enter (ball, s.TrainZone);
		Assert.Equal (new Vector3 (0, 0, 0), s.GvrMain.transform.position);
		Enter (s.Player, s.TrainZone);
		Assert.Equal (new Vector3 (100, 1, 0), s.GvrMain.transform.position);
		// The seat faces yaw 90 and the head sits at 20, so the rig turns to 70 and the head's
		// world yaw comes to 90.
		Assert.Equal (70, s.GvrMain.transform.eulerAngles.y);
		CharacterMotorMovement movement = s.GvrMain.GetComponent<CharacterMotor> ().movement;
		Assert.Equal (new[] { 5f, 5f, 5f }, new[] { movement.maxForwardSpeed, movement.maxSidewaysSpeed, movement.maxBackwardsSpeed });
		Assert.False (s.GvrMain.GetComponent<FPSInputController> ().checkAutoWalk);
		Assert.True (s.TrainZone.CaveForest.active);
		Assert.False (floor.active);
	}

	[Fact]
	public void TheRigRidesWithTheTrain () {
		Enter (s.Player, s.TrainZone);
		Host.Play (1);
		// The train moves 5 per second along z; 50 frames of 0.1 each give 5, within three
		// decimals, and the rig under the train reaches the same z.
		Assert.Equal (5, s.GvrMain.transform.position.z, 3);
		Assert.Equal (s.Train.transform.position.z, s.GvrMain.transform.position.z);
	}

	[Fact]
	public void TeleportOptionsOutsideTheTrain () {
		// A disabled player collider still triggers, since Host checks only the zone's collider;
		// this zone is expected to turn it back on.
		s.Player.enabled = false;
		s.SailZone.CaveForest.active = true;
		Enter (s.Player, s.SailZone);
		Assert.Equal (new Vector3 (-30, 0, 80), s.GvrMain.transform.position);
		Assert.True (s.Player.enabled);
		Assert.Equal (0.2f, s.Player.height);
		Assert.Equal (0.2f, s.Player.radius);
		Assert.False (s.SailZone.BlockOceanSwim.active);
		Assert.False (s.SailZone.CaveForest.active);
		// This zone leaves the rig without a parent, unlike TrainZone in TheRigRidesWithTheTrain.
		Assert.Null (s.GvrMain.transform.parent);
		s.SailZone.KeepHidden = true;
		Enter (s.Player, s.SailZone);
		Assert.False (s.SailZone.FloorPannel.active || s.SailZone.Recticle.active);
	}
}
