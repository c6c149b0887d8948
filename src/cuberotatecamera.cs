/*
 * Spins this object 0.8 degrees per frame about its local Y axis, so its speed depends on frame
 * rate.
 */
using UnityEngine;

public class cuberotatecamera : MonoBehaviour {

public static    bool tyreR = false;
	void Start () {
		tyreR = false;
	}
	
	void Update () {
		
			transform.Rotate (0f,0.8f,0f);
	}
}
