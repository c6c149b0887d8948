using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {

	// The chosen robot, one-based. A new player skips robot select, and levels 1-2 need robot 1.
	public static int robot = 1;
}
