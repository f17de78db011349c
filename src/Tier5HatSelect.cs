/*
 * Runs the tier 5 hat shop the same way as the tier 4 one, but over save keys hat41Unlocked to
 * hat50Unlocked and worn ids 40 to 49. Start first grants three hats for free when saved progress
 * meets a threshold. Those flags are written before the lock pass, so a hat earned this way loses
 * its lock on the same load. Each frame the slot comes from CameraTier.playerPos, and a left-click
 * raycast either buys the current slot's hat on a "Buy" hit or records a "wearNN" hat as worn.
 * Buying here saves the balance, the unlock flag and HatWorn, but leaves the hatsUnlocked key as
 * it was.
 */
using UnityEngine;

/// <summary>
/// Slot p (0 to 9) uses hat(p+1)Unlocked, Lock(p+1), save key hat(41+p)Unlocked and worn id 40+p,
/// so slot 6 is Lock07, key hat47Unlocked, HatWorn 46.
/// </summary>
public class Tier5HatSelect : MonoBehaviour 
{

    //Hat Unlocker
    public int hat01Unlocked;
    /// <summary>
    /// Only 1 counts as unlocked; a save key never written reads as 0, so its lock stays.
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

    //snowmen unlocked
    public int snowmenUnlocked;

    //hats unlocked
    public int hatsUnlocked;

    // Use this for initialization
    void Start()
    {
        //retrieve information
        snowflakes = PlayerPrefs.GetInt("Snowflakes");

        //Set hatCost
        hatCost = 250;

        //Have we unlocked?
        hat01Unlocked = PlayerPrefs.GetInt("hat41Unlocked");
        hat02Unlocked = PlayerPrefs.GetInt("hat42Unlocked");
        hat03Unlocked = PlayerPrefs.GetInt("hat43Unlocked");
        hat04Unlocked = PlayerPrefs.GetInt("hat44Unlocked");
        hat05Unlocked = PlayerPrefs.GetInt("hat45Unlocked");
        hat06Unlocked = PlayerPrefs.GetInt("hat46Unlocked");
        hat07Unlocked = PlayerPrefs.GetInt("hat47Unlocked");
        hat08Unlocked = PlayerPrefs.GetInt("hat48Unlocked");
        hat09Unlocked = PlayerPrefs.GetInt("hat49Unlocked");
        hat10Unlocked = PlayerPrefs.GetInt("hat50Unlocked");
        // SnowmenUnlocked and hatsUnlocked are only read here, as inputs to the automatic unlocks
        // below.
        snowmenUnlocked = PlayerPrefs.GetInt("SnowmenUnlocked");
        hatsUnlocked = PlayerPrefs.GetInt("hatsUnlocked");

        //Automatic Unlockables
        if (hat07Unlocked == 0 && snowmenUnlocked == 4)
        {
            // The grant needs SnowmenUnlocked to equal exactly 4 and the flag to be 0, so the key
            // is written at most once. Setting the field as well as the key lets the lock pass
            // below remove Lock07 on this same load.
            hat07Unlocked = 1;
            PlayerPrefs.SetInt("hat47Unlocked", 1);
            PlayerPrefs.Save();
        }
        if (hat08Unlocked == 0 && hatsUnlocked >= 24)
        {
            // The threshold is 24 on the saved hatsUnlocked total, so a total of 30 grants hat 8
            // but not hat 9.
            hat08Unlocked = 1;
            PlayerPrefs.SetInt("hat48Unlocked", 1);
            PlayerPrefs.Save();
        }
        if (hat09Unlocked == 0 && hatsUnlocked >= 48)
        {
            // A total of 48 or more also passes the 24 test above, so such a save gets both hats
            // on one load.
            hat09Unlocked = 1;
            PlayerPrefs.SetInt("hat49Unlocked", 1);
            PlayerPrefs.Save();
        }

        // This pass must stay after the automatic grants, or an earned hat would keep its lock
        // until the next load.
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
    void Update()
    {
        //retrieve player position
        playerPos = CameraTier.playerPos;

        // A raycast runs only in the frame the left button goes down, from the main camera through
        // the cursor, and only hits within 100 units count.
        if (Input.GetMouseButtonDown(0)) //left mouse button
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit, 100))
            {
                //if clicked and not unlocked
                if (hit.collider.tag == "Buy")
                {
                    // At most one slot branch applies per click because playerPos holds one value.
                    // The cost test means a balance of exactly 250 buys one hat and drops to 0.
                    if (playerPos == 0 && snowflakes >= hatCost)
                    {
                        // The balance is lowered before it is stored, so the saved value is the
                        // post-purchase amount.
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock01);
                        // No hatsUnlocked change happens here, so purchases on this screen do not
                        // count toward the 24 and 48 thresholds in Start.
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("hat41Unlocked", 1);
                        // Buying also equips the hat: HatWorn becomes 40 plus the slot.
                        PlayerPrefs.SetInt("HatWorn", 40);
                        // A single Save per purchase writes the balance, the flag and the worn id
                        // together.
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 1 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock02);
                        PlayerPrefs.SetInt("hat42Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 41);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 2 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock03);
                        PlayerPrefs.SetInt("hat43Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 42);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 3 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock04);
                        PlayerPrefs.SetInt("hat44Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 43);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 4 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock05);
                        PlayerPrefs.SetInt("hat45Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 44);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 5 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock06);
                        PlayerPrefs.SetInt("hat46Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 45);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 6 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock07);
                        PlayerPrefs.SetInt("hat47Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 46);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 7 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock08);
                        PlayerPrefs.SetInt("hat48Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 47);
                        PlayerPrefs.Save();
                    }
                    if (playerPos == 8 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock09);
                        PlayerPrefs.SetInt("hat49Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 48);
                        PlayerPrefs.Save();
                    }
                    // Slot 9 is the last; any other playerPos matches no branch, and nothing is
                    // spent.
                    if (playerPos == 9 && snowflakes >= hatCost)
                    {
                        snowflakes = snowflakes - hatCost;
                        Destroy(Lock10);
                        PlayerPrefs.SetInt("hat50Unlocked", 1);
                        PlayerPrefs.SetInt("Snowflakes", snowflakes);
                        PlayerPrefs.SetInt("HatWorn", 49);
                        PlayerPrefs.Save();
                    }

                }
                //When clicked and unlocked then choose
                //Hats
                if (hit.collider.tag == "wear41")
                {
                    // Wear tags skip any unlock or balance check and store the tag number minus
                    // one, so wear41 stores 40.
                    PlayerPrefs.SetInt("HatWorn", 40);
                    PlayerPrefs.Save();
                }
                // These are independent ifs, but a collider has one tag, so at most one fires.
                if (hit.collider.tag == "wear42")
                {
                    PlayerPrefs.SetInt("HatWorn", 41);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear43")
                {
                    PlayerPrefs.SetInt("HatWorn", 42);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear44")
                {
                    PlayerPrefs.SetInt("HatWorn", 43);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear45")
                {
                    PlayerPrefs.SetInt("HatWorn", 44);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear46")
                {
                    PlayerPrefs.SetInt("HatWorn", 45);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear47")
                {
                    PlayerPrefs.SetInt("HatWorn", 46);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear48")
                {
                    PlayerPrefs.SetInt("HatWorn", 47);
                    PlayerPrefs.Save();
                }
                if (hit.collider.tag == "wear49")
                {
                    PlayerPrefs.SetInt("HatWorn", 48);
                    PlayerPrefs.Save();
                }
                // wear50 stores 49, the top worn id of this tier.
                if (hit.collider.tag == "wear50")
                {
                    PlayerPrefs.SetInt("HatWorn", 49);
                    PlayerPrefs.Save();
                }
            }
        }
    }
}
