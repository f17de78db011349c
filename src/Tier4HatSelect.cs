/*
 * Runs the tier 4 hat shop. On load it reads the snowflake balance, the ten tier 4 unlock flags
 * and the hatsUnlocked count from PlayerPrefs, then removes the lock object over each owned hat.
 * Each frame it copies the selected slot from CameraTier.playerPos. On a left click it raycasts
 * from the main camera: a "Buy" hit buys the hat in the current slot, and a "wearNN" hit only
 * records that hat as worn. A purchase writes the new balance, the unlock flag, the raised
 * hatsUnlocked count and the worn hat, then saves at once.
 */
using UnityEngine;

/// <summary>
/// Slots map by offset: slot p (0 to 9) uses field hat(p+1)Unlocked, Lock(p+1), save key
/// hat(31+p)Unlocked and worn id 30+p, so slot 4 pairs Lock05 with key hat35Unlocked and HatWorn
/// 34.
/// </summary>
public class Tier4HatSelect : MonoBehaviour {

    //Hat Unlocker
    public int hat01Unlocked;
    /// <summary>
    /// Each flag holds the value read from its save key and only 1 counts as unlocked. A key never
    /// written reads as 0, so a new save starts with every lock in place.
    /// </summary>
    public int hat02Unlocked;
    public int hat03Unlocked;
    public int hat04Unlocked;
    public int hat05Unlocked;
    public int hat06Unlocked;
    public int hat07Unlocked;
    public int hat08Unlocked;
    public int hat09Unlocked;
    public int hat10Unlocked;

    //Lock objects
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

    //Raycaster
    public Ray ray;

    //Cost of unlock
    public int hatCost;

    //Snowflakes from save game
    public int snowflakes;

    //player position
    public int playerPos;

    //hats unlocked
    public int hatsUnlocked;

	// Use this for initialization
	void Start () 
    {
        //retrieve information
        snowflakes = PlayerPrefs.GetInt("Snowflakes");

        //Set hatCost
        hatCost = 250;

        //Have we unlocked?
        hat01Unlocked = PlayerPrefs.GetInt("hat31Unlocked");
        hat02Unlocked = PlayerPrefs.GetInt("hat32Unlocked");
        hat03Unlocked = PlayerPrefs.GetInt("hat33Unlocked");
        hat04Unlocked = PlayerPrefs.GetInt("hat34Unlocked");
        hat05Unlocked = PlayerPrefs.GetInt("hat35Unlocked");
        hat06Unlocked = PlayerPrefs.GetInt("hat36Unlocked");
        hat07Unlocked = PlayerPrefs.GetInt("hat37Unlocked");
        hat08Unlocked = PlayerPrefs.GetInt("hat38Unlocked");
        hat09Unlocked = PlayerPrefs.GetInt("hat39Unlocked");
        hat10Unlocked = PlayerPrefs.GetInt("hat40Unlocked");
        // hatsUnlocked is a running total kept in one key that purchases here add to rather than
        // recount from the flags; Tier5HatSelect reads the same key for its automatic unlocks at
        // 24 and 48.
        hatsUnlocked = PlayerPrefs.GetInt("hatsUnlocked");

        // Locks are removed here only once per load; a hat bought later in the session loses its
        // lock in the purchase branch instead.
        if (hat01Unlocked == 1)
        {
            Destroy(Lock01);
        }
        if (hat02Unlocked == 1)
        {
            Destroy(Lock02);
        }
        if (hat03Unlocked == 1)
        {
            Destroy(Lock03);
        }
        if (hat04Unlocked == 1)
        {
            Destroy(Lock04);
        }
        if (hat05Unlocked == 1)
        {
            Destroy(Lock05);
        }
        if (hat06Unlocked == 1)
        {
            Destroy(Lock06);
        }
        if (hat07Unlocked == 1)
        {
            Destroy(Lock07);
        }
        if (hat08Unlocked == 1)
        {
            Destroy(Lock08);
        }
        if (hat09Unlocked == 1)
        {
            Destroy(Lock09);
        }
        if (hat10Unlocked == 1)
        {
            Destroy(Lock10);
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        //retrieve player position
        playerPos = CameraTier.playerPos;

        // GetMouseButtonDown is true only in the frame the button goes down, so holding the button
        // acts once per press.
        if (Input.GetMouseButtonDown(0)) //left mouse button
        {
            // The ray runs from the camera tagged MainCamera through the cursor's screen position,
            // and the raycast below only accepts hits within 100 world units.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit, 100))
            {
                //if clicked and not unlocked
                if (hit.collider.tag == "Buy")
                {
                    // The ten slot checks are separate ifs, yet at most one can fire because
                    // playerPos holds a single value. Each also needs the balance to cover the
                    // cost: with 300 snowflakes a purchase leaves 50, and a second click then
                    // fails the 250 test.
                    if (playerPos == 0 && snowflakes >= hatCost)
                    {
                        // The local balance is lowered first so the value written to the
                        // Snowflakes key below is the post-purchase amount.
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock01);
                        // The counter is raised in memory and then stored, keeping the field and
                        // the saved key equal within this scene.
                        hatsUnlocked++;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        // Writing 1 is what Start tests on the next load to remove this lock
                        // again.
                        PlayerPrefs.SetInt("hat31Unlocked", 1);
                        // A purchase also equips the new hat at once by setting HatWorn to 30 plus
                        // the slot.
                        PlayerPrefs.SetInt("HatWorn", 30);
                        // Save writes all the keys set above together, so a quit right after
                        // buying keeps the purchase.
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 1 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock02);
                        hatsUnlocked++;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat32Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 31);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 2 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock03);
                        hatsUnlocked++;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat33Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 32);
                        PlayerPrefs.Save();
                    }
                    // Slots 3 to 8 write hatsUnlocked + 1 instead of ++, which has the same
                    // effect.
                    if (playerPos == 3 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock04);
                        hatsUnlocked = hatsUnlocked + 1;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat34Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 33);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 4 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock05);
                        hatsUnlocked = hatsUnlocked + 1;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat35Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 34);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 5 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock06);
                        hatsUnlocked = hatsUnlocked + 1;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat36Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 35);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 6 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock07);
                        hatsUnlocked = hatsUnlocked + 1;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat37Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 36);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 7 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock08);
                        hatsUnlocked = hatsUnlocked + 1;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat38Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 37);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 8 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock09);
                        hatsUnlocked = hatsUnlocked + 1;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat39Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 38);
                        PlayerPrefs.Save();
                    }
                    // Slot 9 is the last; a playerPos outside 0 to 9 matches no branch, so a Buy
                    // click there spends nothing.
                    if (playerPos == 9 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock10);
                        hatsUnlocked++;
                        PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
                        PlayerPrefs.SetInt("hat40Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 39);
                        PlayerPrefs.Save();
                    }

                }
                 //When clicked and unlocked then choose
                //Hats
                if (hit.collider.tag == "wear31")
                {
                    // Wear clicks check neither the unlock flag nor the balance; they only store
                    // the worn id, which for each of the ten tags is the tag number minus one, so
                    // wear31 stores 30.
                    PlayerPrefs.SetInt("HatWorn", 30);
                    PlayerPrefs.Save();
                }
                // These checks are independent ifs, but a collider has a single tag, so at most
                // one of them fires per click.
                if (hit.collider.tag == "wear32")
                {
                    PlayerPrefs.SetInt("HatWorn", 31);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear33")
                {
                    PlayerPrefs.SetInt("HatWorn", 32);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear34")
                {
                    PlayerPrefs.SetInt("HatWorn", 33);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear35")
                {
                    PlayerPrefs.SetInt("HatWorn", 34);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear36")
                {
                    PlayerPrefs.SetInt("HatWorn", 35);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear37")
                {
                    PlayerPrefs.SetInt("HatWorn", 36);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear38")
                {
                    PlayerPrefs.SetInt("HatWorn", 37);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear39")
                {
                    PlayerPrefs.SetInt("HatWorn", 38);
                    PlayerPrefs.Save();
                }
                // wear40 stores 39, the highest worn id this screen writes; Tier5HatSelect
                // continues from 40.
                if (hit.collider.tag == "wear40")
                {
                    PlayerPrefs.SetInt("HatWorn", 39);
                    PlayerPrefs.Save();
                }
            }
        }
    }
}
