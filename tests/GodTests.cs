/*
 * Checks score thresholds, messages, the plane crash and the slide show by setting fields on a
 * fresh scene, playing whole seconds of frames, then asserting on active flags and the GUI's text.
 * Each test gets its own Scene, whose constructor resets the shared static host. The Scene
 * collection keeps these tests and ZoneTests from running in parallel over that state. The
 * constructor plays one frame, so every active, enabled script has had Start before the test body.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// GodScript, MyGUI and ShowEndSlideShow, in the example's scene; Tick plays the one second
// between GodScript's ticks.
[Collection ("Scene")]
public class GodTests {

	Scene s = new Scene ();

	public GodTests () {
		Host.Frame ();
	}

	void Tick (int ticks = 1) {
		// Host.Play rounds seconds / 0.02, so one tick is 50 frames.
		Host.Play (ticks);
	}

	[Fact]
	public void BarriersOpenAsTheScorePassesEachThreshold () {
		GodScript god = s.God;
		Assert.False (god.KayakObject.active);
		god.Score = 20;
		Tick ();
		Assert.False (god.BarrierSwim.active);
		Assert.Equal ("This scuba tank will come in handy:20/ 20", s.Gui.myString);
		// Cleared to show that the next tick, at the same score, posts nothing new.
		s.Gui.myString = null;
		Tick ();
		Assert.Null (s.Gui.myString);
		god.Score = 60;
		Tick ();
		Assert.False (god.BarrierForest.active || god.BarrierForestKayak.active);
		Assert.True (god.KayakObject.active);
		Assert.Equal ("That should be enough wood to paddle up river: 60/ 60", s.Gui.myString);
		god.Score = 100;
		Tick ();
		Assert.False (god.BarrierSilly.active || god.BarrierBoat.active);
		Assert.True (god.BoatSail.active && god.BoatSailSandBanks.active);
		Assert.Equal ("This fabric could make a good sail: 100/ 100", s.Gui.myString);
	}

	[Fact]
	public void PickupsAreAnnouncedUnlessADirectionMessageShows () {
		s.God.Score = 10;
		Tick ();
		Assert.Equal ("Picked up Box!: Score = 10", s.Gui.myString);
		Tick (3);
		s.God.Score = 20;
		Tick ();
		s.God.Score = 25;
		// A pickup at 25 while the scuba message shows leaves that message in place through five
		// ticks.
		Tick (5);
		Assert.Equal ("This scuba tank will come in handy:20/ 20", s.Gui.myString);
	}

	[Fact]
	public void AllBoxesFound () {
		s.God.Score = 180;
		Tick ();
		Assert.Equal ("Congratulations you found all the boxes in the game!!!!!!: 180/ 180", s.Gui.myString);
		Assert.True (s.God.BubblesForWin.active);
		s.Gui.myString = null;
		Tick ();
		Assert.Null (s.Gui.myString);
	}

	[Fact]
	public void PlaneCrashCountsDownAndRespawns () {
		StringWriter log = new StringWriter ();
		// Debug.Log writes to the console in the stub, so capturing the console shows when the
		// respawn is logged.
		Console.SetOut (log);
		GameObject floor = GameObject.Find ("FloorInputParent");
		s.God.Death = 40;
		Tick (2);
		Assert.False (floor.active || s.God.recticle.active);
		Assert.Equal ("Aghh this is going to hurt!...", s.Gui.myString);
		Tick (11);
		Assert.True (s.God.VrTiledObject.active && s.God.RunVrTiledTexture);
		Tick (22);
		Assert.Equal ("It's no good, time to ditch the plane...", s.Gui.myString);
		// Turned on here so the respawn can be seen turning it off.
		s.SlideShow.blackScreen.active = true;
		// 2 + 11 + 22 + 5 ticks bring Death from 40 to 0; the respawn comes one tick later and
		// leaves Death at -1.
		Tick (5);
		Assert.Equal (0, s.God.Death);
		Assert.DoesNotContain ("respawn", log.ToString ());
		Tick ();
		Assert.Contains ("respawn", log.ToString ());
		Assert.True (floor.active && s.God.recticle.active);
		Assert.False (s.SlideShow.blackScreen.active);
		Assert.Equal (-1, s.God.Death);
	}

	[Fact]
	public void MouseInTheLeftQuarterRecentresTheView () {
		s.Head.transform.localEulerAngles = new Vector3 (0, 30, 0);
		Input.mouseButtons[0] = true;
		// With a width of 1920, x = 479 lies in the left quarter (below 480); the head's yaw of 30
		// turns the rig to -30, so the view faces ahead again.
		Input.mousePosition = new Vector3 (479, 500, 0);
		Tick ();
		Assert.Equal (-30, s.GvrMain.transform.eulerAngles.y);
		s.Head.transform.localEulerAngles = new Vector3 (0, 50, 0);
		// x = 480 is outside the quarter, so the new head yaw of 50 leaves the rig at -30.
		Input.mousePosition = new Vector3 (480, 500, 0);
		Tick ();
		Assert.Equal (-30, s.GvrMain.transform.eulerAngles.y);
	}

	[Fact]
	public void EndTheTiledScenes () {
		s.God.VrTiledObject.active = true;
		s.God.RunVrTiledTexture = true;
		s.God.EndVrtiled ();
		Assert.False (s.God.VrTiledObject.active || s.God.RunVrTiledTexture);
		s.SlideShow.blackScreen.active = true;
		s.God.EndVrtiledSail ();
		Assert.False (s.God.VrTiledObject2.active || s.SlideShow.blackScreen.active);
	}

	[Fact]
	public void MessageFadesInToYellowThenOut () {
		s.Gui.myString = "Hello";
		s.Gui.displayInfo = true;
		Tick ();
		Assert.True (s.Gui.Canvas.active && s.Gui.displayInfo);
		Assert.Equal ("Hello", s.Text.text);
		Host.Play (1.5f);
		Assert.True (s.Gui.displayInfo);
		// 1.5 s into the message the background alpha is about 0.36, checked to two decimals.
		Assert.Equal (0.36f, s.Gui.TextBackground.GetComponent<Renderer> ().material.color.a, 2);
		Host.Play (0.5f);
		Assert.False (s.Gui.displayInfo);
		Tick ();
		Assert.False (s.Gui.Canvas.active);
		Assert.True (s.Text.color.a <= 0.08f);
	}

	[Fact]
	public void SlideShowWalksNineSlidesThenEnds () {
		Material sheet = s.SlideShow.GetComponent<Renderer> ().material;
		s.SlideShow.gameObject.active = true;
		// The show was inactive at the constructor's frame, so this frame gives it its Start.
		Host.Frame ();
		Host.Play (1);
		for (int slide = 0; slide < 9; slide++) {
			// Slide n sits at x = (n % 3) / 3 and y = -(n / 3 + 1) / 3 with integer division;
			// slide 4 gives (1/3, -2/3).
			Assert.Equal (new Vector2 (slide % 3 / 3f, -(slide / 3 + 1) / 3f), sheet.GetTextureOffset ("_MainTex"));
			Host.Play (0.3f);
		}
		Assert.Equal (new Vector2 (1 / 3f, 1 / 3f), sheet.GetTextureScale ("_MainTex"));
		Assert.False (s.God.VrTiledObject2.active || s.SlideShow.blackScreen.active);
		// Resetting the offset and playing on shows that the show has stopped.
		sheet.SetTextureOffset ("_MainTex", new Vector2 ());
		Host.Play (1);
		Assert.Equal (new Vector2 (), sheet.GetTextureOffset ("_MainTex"));
	}
}
