/*
 * Holds only an isPickedKid flag; every robot and the player carry it.
 */
using UnityEngine;

public class PlayerDeath : MonoBehaviour {

	public bool isPickedKid;
}
