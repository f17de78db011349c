/*
 * Runs the next ten-hat shop panel at a price of 100. Start loads the snowflake balance and the
 * flags stored under hat21Unlocked through hat30Unlocked, and destroys the lock of each owned hat.
 * Update follows the slot in CameraTier.playerPos; on a left click that hits a collider, it buys
 * the hat in that slot or equips one by tag. Every change is written to PlayerPrefs and saved at
 * once, and other code reads those keys rather than this component's fields.
 */
using UnityEngine;

public class Tier3HatSelect : MonoBehaviour {
	/// <summary>
	/// In-memory copies of hat21Unlocked through hat30Unlocked in order, so hat05Unlocked holds
	/// hat25Unlocked. Start treats only the value 1 as owned.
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
	/// One lock object per slot: Lock01 covers slot 0 and Lock10 covers slot 9. Removing it marks
	/// the hat as owned on screen.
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
	/// Read from the Snowflakes key only in Start; later purchases lower this copy and write it
	/// back.
	/// </summary>
	public int snowflakes;
	/// <summary>
	/// A Buy click acts on slots 0 through 9 only; other values leave every branch below unmatched.
	/// </summary>
	public int playerPos;
	public int hatsUnlocked;

	void Start () {
		// A missing key reads as 0, so with no save every hat here stays locked and unaffordable.
		snowflakes = PlayerPrefs.GetInt ("Snowflakes");
		// Set in code, which overrides whatever the inspector holds.
		hatCost = 100;
		hat01Unlocked = PlayerPrefs.GetInt ("hat21Unlocked");
		hat02Unlocked = PlayerPrefs.GetInt ("hat22Unlocked");
		hat03Unlocked = PlayerPrefs.GetInt ("hat23Unlocked");
		hat04Unlocked = PlayerPrefs.GetInt ("hat24Unlocked");
		hat05Unlocked = PlayerPrefs.GetInt ("hat25Unlocked");
		hat06Unlocked = PlayerPrefs.GetInt ("hat26Unlocked");
		hat07Unlocked = PlayerPrefs.GetInt ("hat27Unlocked");
		hat08Unlocked = PlayerPrefs.GetInt ("hat28Unlocked");
		hat09Unlocked = PlayerPrefs.GetInt ("hat29Unlocked");
		hat10Unlocked = PlayerPrefs.GetInt ("hat30Unlocked");
		// The count is shared through the hatsUnlocked key, so purchases saved by other panels are
		// included when this one starts.
		hatsUnlocked = PlayerPrefs.GetInt ("hatsUnlocked");
		// Any flag other than exactly 1 keeps the lock.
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
		// Refreshed every frame before input is read, so a click uses the current slot.
		playerPos = CameraTier.playerPos;
		if (Input.GetMouseButtonDown(0)) {
			// Casts from the main camera through the cursor to a range of 100 units; a click on
			// empty space does nothing.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);			
			RaycastHit hit = new RaycastHit(); 
			if (Physics.Raycast(ray, out hit, 100.0f)) {
				if (hit.collider.tag == "Buy") {
					// Only the branch matching playerPos can fire on a given click. A balance
					// equal to the price is enough. Example: 250 snowflakes at playerPos 0 become
					// 150, Lock01 is destroyed, hat21Unlocked is set to 1 and HatWorn to 20. With
					// 99 snowflakes, nothing changes.
					if (playerPos == 0 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock01);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("hat21Unlocked", 1);
						// The bought hat is equipped at once: HatWorn is the slot plus 20, from 20
						// for slot 0 to 29 for slot 9. Save then writes every changed key to disk.
						PlayerPrefs.SetInt ("HatWorn", 20);
						PlayerPrefs.Save ();
					}
					if (playerPos == 1 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock02);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat22Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 21);
						PlayerPrefs.Save ();
					}
					if (playerPos == 2 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock03);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat23Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 22);
						PlayerPrefs.Save ();
					}
					if (playerPos == 3 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock04);
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat24Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 23);
						PlayerPrefs.Save ();
					}
					if (playerPos == 4 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock05);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat25Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 24);
						PlayerPrefs.Save ();
					}
					if (playerPos == 5 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock06);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat26Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 25);
						PlayerPrefs.Save ();
					}
					if (playerPos == 6 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock07);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat27Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 26);
						PlayerPrefs.Save ();
					}
					if (playerPos == 7 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock08);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat28Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 27);
						PlayerPrefs.Save ();
					}
					if (playerPos == 8 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock09);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat29Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 28);
						PlayerPrefs.Save ();
					}
					if (playerPos == 9 && snowflakes >= hatCost) {
						snowflakes = snowflakes - hatCost;
						Destroy (Lock10);	
						hatsUnlocked++;
						PlayerPrefs.SetInt ("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt ("hat30Unlocked", 1);
						PlayerPrefs.SetInt ("Snowflakes", snowflakes);
						PlayerPrefs.SetInt ("HatWorn", 29);
						PlayerPrefs.Save ();
					}
				}	
				// Tags wear21 to wear30 set HatWorn to the tag number minus one (20 to 29),
				// matching what a purchase in that slot writes. These checks depend only on the
				// hit collider's tag and follow the Buy block for the same click.
				if (hit.collider.tag == "wear21") {
					PlayerPrefs.SetInt("HatWorn", 20);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear22") {
					PlayerPrefs.SetInt("HatWorn", 21);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear23") {
					PlayerPrefs.SetInt("HatWorn", 22);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear24") {
					PlayerPrefs.SetInt("HatWorn", 23);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear25") {
					PlayerPrefs.SetInt("HatWorn", 24);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear26") {
					PlayerPrefs.SetInt("HatWorn", 25);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear27") {
					PlayerPrefs.SetInt("HatWorn", 26);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear28") {
					PlayerPrefs.SetInt("HatWorn", 27);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear29") {
					PlayerPrefs.SetInt("HatWorn", 28);
					PlayerPrefs.Save();
				}
				if (hit.collider.tag == "wear30") {
					PlayerPrefs.SetInt("HatWorn", 29);
					PlayerPrefs.Save();
				}
			}  
		}
	}
}
