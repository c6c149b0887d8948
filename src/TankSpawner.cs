/*
 * An empty script with no methods; GameManager carries it disabled.
 */
using UnityEngine;

public class TankSpawner : MonoBehaviour {

}
