using UnityEngine;

public class PLayerFireController : MonoBehaviour {

	// Level 1's task is done: CustomContoller completes the level on it.
	public static bool isDone;
}
