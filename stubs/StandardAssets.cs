// Stand-in for the Standard Assets first-person controller: the settings the scripts change.
using UnityEngine;

public class CharacterMotor : MonoBehaviour {
	public CharacterMotorMovement movement = new CharacterMotorMovement();
}

public class CharacterMotorMovement {
	public float maxForwardSpeed = 10;
	public float maxSidewaysSpeed = 10;
	public float maxBackwardsSpeed = 10;
}

public class FPSInputController : MonoBehaviour {
	public bool checkAutoWalk;
}
