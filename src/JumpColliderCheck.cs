/*
 * Sits on the trigger of an obstacle that must be jumped: jumphit is false when a run starts and
 * true once the player enters the trigger, which PlayerHealth treats as the end of the run.
 */
using UnityEngine;

public class JumpColliderCheck : MonoBehaviour {
	public static bool jumphit;

	void Start () {
		jumphit = false;
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			jumphit = true;
		}
	}
}
