using UnityEngine;

// The start: builds the scene and plays it through the engine stand-in, printing each message as
// MyGUI puts it on screen, what Debug.Log says, and the player's position after each move.
Scene s = new Scene ();
string shown = null;
Play (1);
Enter (s.CheckpointZone0);
Enter (s.HideZone);
Enter (s.BlockZone);
for (int box = 1; box <= 10; box++) {
	s.God.Score += 10;
	Play (4);
}
Enter (s.HintZone);
Enter (s.HeightZone);
Enter (s.BridgeZone);
Host.Exit (s.Player, s.BridgeZone.gameObject);

s.Head.transform.localEulerAngles = new Vector3 (0, 30, 0);
Input.mouseButtons[0] = true;
Input.mousePosition = new Vector3 (100, 500, 0);
Play (1.2f);
Input.mouseButtons[0] = false;

s.God.Death = 40;
Play (43);
s.God.EndVrtiled ();
Enter (s.SailZone);
s.God.Score = 180;
Play (4);
Enter (s.TrainZone);
Play (5);
Moved ("Rode the train");
Enter (s.CheckpointZone1);
s.Menu.Jump ();
Moved ("Jumped to the last checkpoint");
s.SlideShow.gameObject.active = true;
Play (5);

void Enter (MonoBehaviour zone) {
	Host.Enter (s.Player, zone.gameObject);
	Moved ("Entered " + zone.gameObject.name);
	Play (4);
}

void Moved (string what) {
	System.Console.WriteLine (what + ": player at " + s.GvrMain.transform.position);
}

void Play (float seconds) {
	for (int n = (int)(seconds / Time.deltaTime); n > 0; n--) {
		Host.Frame ();
		if (s.Text.text != shown) {
			shown = s.Text.text;
			System.Console.WriteLine ("MyGUI: " + shown);
		}
	}
}
