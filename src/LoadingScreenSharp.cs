/*
 * Flags that a level is loading: PauseButton and PlayerHealth set it before they load a level,
 * and the HUD hides while it is on. Start in the scene that loads next clears it.
 */
using UnityEngine;

public class LoadingScreenSharp : MonoBehaviour {
	public static bool LoadingScreenOn;

	void Start () {
		LoadingScreenOn = false;
	}
}
