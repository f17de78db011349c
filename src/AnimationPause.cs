/*
 * Each frame, sets the named clip's speed from PauseButton.paused: 0 when paused, otherwise 1.
 */
using UnityEngine;

public class AnimationPause : MonoBehaviour {
	void Update () {
		if (PauseButton.paused == false) {
			animation["Take 001"].speed = 1.0f;
		} else {
			animation["Take 001"].speed = 0.0f;
		}
	}
}
