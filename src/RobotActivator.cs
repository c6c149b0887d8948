/*
 * One-shot trigger: the first Player-tagged collider raises CustomContoller.robotActivatorCount,
 * activates the linked robot and destroys this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class RobotActivator : MonoBehaviour {

	public GameObject robot;

	void Start () {
		
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			CustomContoller.robotActivatorCount++;
			robot.SetActive (true);
			print ("CustomContoller.robotActivatorCount"+CustomContoller.robotActivatorCount);
			Destroy (this.gameObject);
		}
	}
}
