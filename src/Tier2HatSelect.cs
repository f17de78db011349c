/*
 * Runs a ten-hat shop panel. Start loads the snowflake balance and the flags stored under
 * hat11Unlocked through hat20Unlocked from PlayerPrefs, then removes the lock object of each hat
 * already owned. Update reads the selected slot from CameraTier.playerPos each frame. On a left
 * click that hits a collider, it either buys the hat in that slot or equips a hat by the
 * collider's tag. Each purchase or equip writes to PlayerPrefs and saves at once, so the stored
 * keys carry the state onward, not these fields.
 */
using UnityEngine;

public class Tier2HatSelect : MonoBehaviour {
	/// <summary>
	/// Mirrors of the stored flags, in order: hat01Unlocked holds hat11Unlocked, up to
	/// hat10Unlocked holding hat20Unlocked. Only a value of exactly 1 counts as owned in Start.
	/// </summary>
	public int hat01Unlocked = 0;
	public int hat02Unlocked = 0;
	public int hat03Unlocked = 0;
	public int hat04Unlocked = 0;
	public int hat05Unlocked = 0;
	public int hat06Unlocked = 0;
	public int hat07Unlocked = 0;
	public int hat08Unlocked = 0;
	public int hat09Unlocked = 0;
	public int hat10Unlocked = 0;
	/// <summary>
	/// Lock overlays paired by number with the flags above and with playerPos, so Lock01 is slot 0
	/// and Lock10 is slot 9. Destroying one is how ownership shows in the scene.
	/// </summary>
	public GameObject Lock01;
	public GameObject Lock02;
	public GameObject Lock03;
	public GameObject Lock04;
	public GameObject Lock05;
	public GameObject Lock06;
	public GameObject Lock07;
	public GameObject Lock08;
	public GameObject Lock09;
	public GameObject Lock10;
	public Ray ray;
	public int hatCost;
	/// <summary>
	/// Loaded once in Start and lowered in place on each purchase; Update does not reread it from
	/// PlayerPrefs.
	/// </summary>
	public int snowflakes;
	/// <summary>
	/// Values 0 to 9 pick the slot a Buy click acts on; any other value makes a Buy click change
	/// nothing.
	/// </summary>
	public int playerPos;
	public int hatsUnlocked;

	void Start () {
		// PlayerPrefs returns 0 for a missing key, so a fresh save starts with no snowflakes and
		// every lock in place.
		snowflakes = PlayerPrefs.GetInt ("Snowflakes");
		// Assigned here, so any value set in the inspector is overwritten with 50.
		hatCost = 50;
		hat01Unlocked = PlayerPrefs.GetInt ("hat11Unlocked");
		hat02Unlocked = PlayerPrefs.GetInt ("hat12Unlocked");
		hat03Unlocked = PlayerPrefs.GetInt ("hat13Unlocked");
		hat04Unlocked = PlayerPrefs.GetInt ("hat14Unlocked");
		hat05Unlocked = PlayerPrefs.GetInt ("hat15Unlocked");
		hat06Unlocked = PlayerPrefs.GetInt ("hat16Unlocked");
		hat07Unlocked = PlayerPrefs.GetInt ("hat17Unlocked");
		hat08Unlocked = PlayerPrefs.GetInt ("hat18Unlocked");
		hat09Unlocked = PlayerPrefs.GetInt ("hat19Unlocked");
		hat10Unlocked = PlayerPrefs.GetInt ("hat20Unlocked");
		// The shared count comes from the hatsUnlocked key, so a count raised elsewhere and saved
		// is picked up when this panel starts.
		hatsUnlocked = PlayerPrefs.GetInt ("hatsUnlocked");
		// A flag of 0, or any value other than 1, leaves that slot's lock in place.
		if (hat01Unlocked == 1) {
			Destroy (Lock01);
		}
		if (hat02Unlocked == 1) {
			Destroy (Lock02);
		}
		if (hat03Unlocked == 1) {
			Destroy (Lock03);
		}
		if (hat04Unlocked == 1) {
			Destroy (Lock04);
		}
		if (hat05Unlocked == 1) {
			Destroy (Lock05);
		}
		if (hat06Unlocked == 1) {
			Destroy (Lock06);
		}
		if (hat07Unlocked == 1) {
			Destroy (Lock07);
		}
		if (hat08Unlocked == 1) {
			Destroy (Lock08);
		}
		if (hat09Unlocked == 1) {
			Destroy (Lock09);
		}
		if (hat10Unlocked == 1) {
			Destroy (Lock10);
		}
	}
	
	void Update () {
		// Copied before the click test, so a Buy click acts on the slot selected in that same
		// frame.
		playerPos = CameraTier.playerPos;
		if (Input.GetMouseButtonDown(0)) {
			// The ray runs from the main camera through the cursor and reaches at most 100 units;
			// a click that hits nothing changes nothing.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);			
			RaycastHit hit = new RaycastHit(); 
			if (Physics.Raycast(ray, out hit, 100.0f)) {
				if (hit.collider.tag == "Buy") {
					// At most one of these branches runs per click, because playerPos holds a
					// single value. An equal balance is enough to buy. Example: 120 snowflakes at
					// playerPos 3 drop to 70, Lock04 is destroyed, hat14Unlocked becomes 1 and
					// HatWorn becomes 13. With 40 snowflakes, nothing changes.
					if (playerPos == 0 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock01);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("hat11Unlocked", 1);
						// Buying also equips the hat. HatWorn is the slot plus 10, so slot 0
						// writes 10 and slot 9 writes 19. Save flushes the keys to disk right
						// away.
						PlayerPrefs.SetInt ("HatWorn", 10);
						PlayerPrefs.Save ();
					}
					if (playerPos == 1 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock02);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat12Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 11);
						PlayerPrefs.Save ();
					}
					if (playerPos == 2 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock03);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat13Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 12);
						PlayerPrefs.Save ();
					}
					if (playerPos == 3 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock04);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat14Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 13);
						PlayerPrefs.Save ();
					}
					if (playerPos == 4 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock05);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat15Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 14);
						PlayerPrefs.Save ();
					}
					if (playerPos == 5 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock06);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat16Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 15);
						PlayerPrefs.Save ();
					}
					if (playerPos == 6 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock07);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat17Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 16);
						PlayerPrefs.Save ();
					}
					if (playerPos == 7 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock08);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat18Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 17);
						PlayerPrefs.Save ();
					}
					if (playerPos == 8 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock09);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat19Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 18);
						PlayerPrefs.Save ();
					}
					if (playerPos == 9 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock10);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat20Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 19);
						PlayerPrefs.Save ();
					}
				}	
				// Tags wear11 to wear20 set HatWorn to the tag number minus one (10 to 19), the
				// same value a purchase in that slot writes. These checks go by the tag alone and
				// run after the Buy block on the same hit.
				if (hit.collider.tag == "wear11") {
					PlayerPrefs.SetInt("HatWorn", 10);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear12") {
					PlayerPrefs.SetInt("HatWorn", 11);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear13") {
					PlayerPrefs.SetInt("HatWorn", 12);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear14") {
					PlayerPrefs.SetInt("HatWorn", 13);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear15") {
					PlayerPrefs.SetInt("HatWorn", 14);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear16") {
					PlayerPrefs.SetInt("HatWorn", 15);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear17") {
					PlayerPrefs.SetInt("HatWorn", 16);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear18") {
					PlayerPrefs.SetInt("HatWorn", 17);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear19") {
					PlayerPrefs.SetInt("HatWorn", 18);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear20") {
					PlayerPrefs.SetInt("HatWorn", 19);
					PlayerPrefs.Save();
				}
			}  
		}
	}
}
