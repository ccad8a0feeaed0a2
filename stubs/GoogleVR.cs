// Stand-in for the Google VR SDK: the head whose local rotation the device would set, and the
// stereo camera that hands it on.
using UnityEngine;

public class GvrHead : MonoBehaviour {
}

public class StereoController : MonoBehaviour {
	public GvrHead Head;
}
