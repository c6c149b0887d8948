/*
 * Holds one Player reference and no behaviour; GameManager carries it disabled.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

	public GameObject Player;
}
