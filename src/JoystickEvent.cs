/*
 * Holds one person reference and no behaviour; GameController carries it.
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour {

	public GameObject person;
}
