/*
 * Runs a shop for ten hats, using PlayerPrefs as the store. Start loads the snowflake balance and
 * each hat's unlock flag, then destroys the lock object of every hat already unlocked. Update
 * turns each left click into a 100-unit raycast from the main camera. A hit on a Buy collider
 * purchases the hat at the index CameraTier.playerPos gives, and a hit on wear01 to wear10 equips
 * that hat by storing its 0-based index in HatWorn. Every change is written at once with
 * PlayerPrefs.Save.
 */
using UnityEngine;

public class Tier1HatSelect : MonoBehaviour
{
	/// <summary>
	/// Unlock flags, where 1 means bought; they are read in Start to decide which locks to remove.
	/// </summary>
	public int hat01Unlocked;
	public int hat02Unlocked;
	public int hat03Unlocked;
	public int hat04Unlocked;
	public int hat05Unlocked;
	public int hat06Unlocked;
	public int hat07Unlocked;
	public int hat08Unlocked;
	public int hat09Unlocked;
	public int hat10Unlocked;
	
	/// <summary>
	/// Lock objects, paired by number with the unlock flags; each is destroyed once its hat is
	/// unlocked, at Start or on purchase.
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
	
	/// <summary>
	/// Count of purchased hats, incremented and saved with each purchase.
	/// </summary>
	public int hatsUnlocked;
	
	public Ray ray;
	/// <summary>
	/// One price in snowflakes for all ten hats, set in Start.
	/// </summary>
	public int hatCost;
	public int snowflakes;
	/// <summary>
	/// Copied from CameraTier.playerPos each frame. Values 0 to 9 choose which hat a Buy click
	/// purchases, and any other value buys nothing.
	/// </summary>
	public int playerPos;
	
	
	void Start ()
	{
	// Spendable balance, under the same Snowflakes key that PlayerHealth adds each round's haul
	// to.
	snowflakes = PlayerPrefs.GetInt("Snowflakes");
	hatCost = 25;
	hat01Unlocked = PlayerPrefs.GetInt("hat01Unlocked");
	hat02Unlocked = PlayerPrefs.GetInt("hat02Unlocked");
	hat03Unlocked = PlayerPrefs.GetInt("hat03Unlocked");
	hat04Unlocked = PlayerPrefs.GetInt("hat04Unlocked");
	hat05Unlocked = PlayerPrefs.GetInt("hat05Unlocked");
	hat06Unlocked = PlayerPrefs.GetInt("hat06Unlocked");
	hat07Unlocked = PlayerPrefs.GetInt("hat07Unlocked");
	hat08Unlocked = PlayerPrefs.GetInt("hat08Unlocked");
	hat09Unlocked = PlayerPrefs.GetInt("hat09Unlocked");
	hat10Unlocked = PlayerPrefs.GetInt("hat10Unlocked");
	hatsUnlocked = PlayerPrefs.GetInt("hatsUnlocked");
	
	// GetInt returns 0 for a key never written, so a hat stays locked until its flag is saved as
	// 1.
	if(hat01Unlocked == 1)
	{
		Destroy(Lock01);
	}
	if(hat02Unlocked == 1)
	{
		Destroy(Lock02);
	}
	if(hat03Unlocked == 1)
	{
		Destroy(Lock03);
	}
	if(hat04Unlocked == 1)
	{
		Destroy(Lock04);
	}
	if(hat05Unlocked == 1)
	{
		Destroy(Lock05);
	}
	if(hat06Unlocked == 1)
	{
		Destroy(Lock06);
	}
	if(hat07Unlocked == 1)
	{
		Destroy(Lock07);
	}
	if(hat08Unlocked == 1)
	{
		Destroy(Lock08);
	}
	if(hat09Unlocked == 1)
	{
		Destroy(Lock09);
	}
	if(hat10Unlocked == 1)
	{
		Destroy(Lock10);
	}
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	playerPos = CameraTier.playerPos;
	
		if (Input.GetMouseButtonDown(0))
		{
			// The ray starts at the click point in Camera.main's view, and only the first collider
			// within 100 units is examined.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();

			if (Physics.Raycast(ray, out hit, 100))
			{
			
			
				// A hit has one tag, so a click either buys or equips, never both.
				if(hit.collider.tag == "Buy")
				{
					// Index n maps to Lock and hat flag number n+1 and to HatWorn n. With 60
					// snowflakes and playerPos 2, the balance drops to 35, Lock03 is destroyed,
					// hat03Unlocked is saved as 1 and HatWorn becomes 2, so the new hat is worn at
					// once. With 20 snowflakes nothing changes.
					if(playerPos == 0 && snowflakes >= hatCost)
					{
						// The balance is lowered in memory before saving, so later clicks in the
						// same scene see the reduced amount.
						snowflakes -= hatCost;
						Destroy(Lock01);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("hat01Unlocked",1);
						PlayerPrefs.SetInt("HatWorn",0);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 1 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock02);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat02Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",1);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 2 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock03);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat03Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",2);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 3 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock04);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat04Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",3);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 4 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock05);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat05Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",4);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 5 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock06);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat06Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",5);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 6 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock07);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat07Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",6);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 7 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock08);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat08Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",7);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 8 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock09);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat09Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",8);
						PlayerPrefs.Save();
					}
					
					if(playerPos == 9 && snowflakes >= hatCost)
					{
						snowflakes -= hatCost;
						Destroy(Lock10);
						hatsUnlocked++; 
						PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
						PlayerPrefs.SetInt("hat10Unlocked",1);
						PlayerPrefs.SetInt("Snowflakes",snowflakes);
						PlayerPrefs.SetInt("HatWorn",9);
						PlayerPrefs.Save();
					}
					
				}
				
				// Equipping only rewrites HatWorn; wearNN stores NN minus 1, matching the indices
				// purchases use.
				if(hit.collider.tag == "wear01")
				{
				PlayerPrefs.SetInt("HatWorn",0);
				Debug.Log("wearing hat 01");
				PlayerPrefs.Save();
				}
				if(hit.collider.tag == "wear02")
				{
				PlayerPrefs.SetInt("HatWorn",1);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear03")
				{
				PlayerPrefs.SetInt("HatWorn",2);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear04")
				{
				PlayerPrefs.SetInt("HatWorn",3);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear05")
				{
				PlayerPrefs.SetInt("HatWorn",4);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear06")
				{
				PlayerPrefs.SetInt("HatWorn",5);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear07")
				{
				PlayerPrefs.SetInt("HatWorn",6);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear08")
				{
				PlayerPrefs.SetInt("HatWorn",7);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear09")
				{
				PlayerPrefs.SetInt("HatWorn",8);
				PlayerPrefs.Save();
				}	
				if(hit.collider.tag == "wear10")
				{
				PlayerPrefs.SetInt("HatWorn",9);
				PlayerPrefs.Save();
				}	
			}
		}
	}
}
