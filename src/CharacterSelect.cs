/*
 * Runs the snowman shop: five image buttons in a centred row. Snowman 1 is always owned, and
 * snowmen 2 to 5 cost 100, 250, 500 and 1000 snowflakes. Ownership, the selection, the snowflake
 * balance and an unlock count live in PlayerPrefs and are loaded into fields in Start. A press
 * either selects an owned snowman or, if the player can afford it, buys and selects it, saving the
 * prefs at once. Each change sets textChange, and the next Update swaps the button textures,
 * because OnGUI only draws whatever textures are current.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour {
public Texture snowman01;
public Texture snowman01Current;
public Texture snowman01Selected;
public Texture snowman02;
public Texture snowman02Current;
public Texture snowman02Locked;
public Texture snowman02Selected;
public Texture snowman03;
public Texture snowman03Current;
public Texture snowman03Locked;
public Texture snowman03Selected;
public Texture snowman04;
public Texture snowman04Current;
public Texture snowman04Locked;
public Texture snowman04Selected;
public Texture snowman05;
public Texture snowman05Current;
public Texture snowman05Locked;
public Texture snowman05Selected;
/// <summary>
/// 1 means bought; any other value, including the 0 of an unset key, means locked.
/// </summary>
private int snowman2Unlocked;
private int snowman3Unlocked;
private int snowman4Unlocked;
private int snowman5Unlocked;
/// <summary>
/// Ranges from 1 to 5; the saved 0 of a fresh install becomes 1 in Start.
/// </summary>
public int snowmanSelected;
public float buffer;
public float bigBuffer;
public Vector2 iconSize;
public float SHP;
public float screenHeight;
public float screenWidth;
public float iconPosY;
public float icon1Posx;
public float icon2Posx;
public float icon3Posx;
public float icon4Posx;
public float icon5Posx;
public GUIStyle noGuiStyle;
/// <summary>
/// Set whenever the selection changes; it tells Update to refresh the textures once.
/// </summary>
public bool textChange;
public int snowflakes;
public int snowmenUnlocked;
/// <summary>
/// Inspector switch that wipes all progress in Start and grants 5000 snowflakes.
/// </summary>
public bool reset;
	
	// Use this for initialization
	void Start () {
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		SHP = screenHeight / 680;
		if(SHP > 1)
		{
			SHP = 1;
		}
		iconSize.x = 165.45454f * SHP;
		iconSize.y = 147.27272f * SHP;
		buffer = 10 * SHP;
		// The icons sit 11 buffers down, which is 110 pixels at full scale.
		iconPosY = buffer * 11;
		// bigBuffer centres the row. At 1280x680, SHP is 1 and the row spans 5*165.45+4*10 =
		// 867.27 pixels, leaving 206.36 on each side, so icon 1 starts at x 206.36 and icon 2 at
		// about 381.8. A row wider than the screen makes bigBuffer negative.
		bigBuffer = (screenWidth - (iconSize.x * 5) - (buffer * 4))/2;
		icon1Posx = bigBuffer;
		icon2Posx = bigBuffer + iconSize.x + buffer;
		icon3Posx = bigBuffer + (iconSize.x * 2) + (buffer * 2);
		icon4Posx = bigBuffer + (iconSize.x * 3) + (buffer * 3);
		icon5Posx = bigBuffer + (iconSize.x * 4) + (buffer * 4);
		
		// The reset writes come before the reads below, so the loaded fields reflect the wipe.
		if(reset)
		{
			PlayerPrefs.SetInt("Snowman2Unlocked", 0);
			PlayerPrefs.SetInt("Snowman3Unlocked", 0);
			PlayerPrefs.SetInt("Snowman4Unlocked", 0);
			PlayerPrefs.SetInt("Snowman5Unlocked", 0);
			PlayerPrefs.SetInt("SnowmanSelected", 0);
			PlayerPrefs.SetInt("Snowflakes", 5000);
			PlayerPrefs.SetInt("SnowmenUnlocked", 0);
		}
		
		snowman2Unlocked = PlayerPrefs.GetInt("Snowman2Unlocked");
		snowman3Unlocked = PlayerPrefs.GetInt("Snowman3Unlocked");
		snowman4Unlocked = PlayerPrefs.GetInt("Snowman4Unlocked");
		snowman5Unlocked = PlayerPrefs.GetInt("Snowman5Unlocked");
		snowmanSelected = PlayerPrefs.GetInt("SnowmanSelected");
		snowmenUnlocked = PlayerPrefs.GetInt("SnowmenUnlocked");

		if(snowmanSelected == 0)
		{
			snowmanSelected = 1;
		}
		
		snowflakes = PlayerPrefs.GetInt("Snowflakes");
		
		// Locked snowmen start with their locked image. Update only replaces textures of owned
		// snowmen, so the locked image stays until the snowman is bought.
		if(snowman2Unlocked == 1)
		{
			snowman02Current = snowman02;
		}
		else
		{
			snowman02Current = snowman02Locked;
		}
		if(snowman3Unlocked == 1)
		{
			snowman03Current = snowman03;
		}
		else
		{
			snowman03Current = snowman03Locked;
		}
		if(snowman4Unlocked == 1)
		{
			snowman04Current = snowman04;
		}
		else
		{
			snowman04Current = snowman04Locked;
		}
		if(snowman5Unlocked == 1)
		{
			snowman05Current = snowman05;
		}
		else
		{
			snowman05Current = snowman05Locked;
		}
		snowman01Current = snowman01;
		
		// Makes the first Update apply the selected image to the saved choice.
		textChange = true;
	}
	
	// Update is called once per frame
	
	void Update () {
		// Runs once per change rather than every frame, and only touches owned snowmen.
		if(textChange == true)
		{
			if(snowmanSelected == 1)
			{
				snowman01Current = snowman01Selected;
			}
			else
			{
				snowman01Current = snowman01;
			}
			
			if(snowman2Unlocked == 1)
			{
				if(snowmanSelected == 2)
				{
					snowman02Current = snowman02Selected;
				}
				else
				{
					snowman02Current = snowman02;
				}
			}
			
			if(snowman3Unlocked == 1)
			{
				if(snowmanSelected == 3)
				{
					snowman03Current = snowman03Selected;
				}
				else
				{
					snowman03Current = snowman03;
				}
			}
			
			if(snowman4Unlocked == 1)
			{
				if(snowmanSelected == 4)
				{
					snowman04Current = snowman04Selected;
				}
				else
				{
					snowman04Current = snowman04;
				}
			}
			
			if(snowman5Unlocked == 1)
			{
				if(snowmanSelected == 5)
				{
					snowman05Current = snowman05Selected;
				}
				else
				{
					snowman05Current = snowman05;
				}
			}
			textChange = false;
		}
	}
	
	void OnGUI()
	{
		GUI.depth = -1;
		if(GUI.Button(new Rect(icon1Posx, iconPosY, iconSize.x, iconSize.y), snowman01Current, noGuiStyle))
		{
			snowmanSelected = 1;
			PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
			PlayerPrefs.Save();
			textChange = true;
		}
		if(GUI.Button(new Rect(icon2Posx, iconPosY, iconSize.x, iconSize.y), snowman02Current, noGuiStyle))
		{
			if(snowman2Unlocked == 1)
			{
				snowmanSelected = 2;
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.Save();
				textChange = true;
			}
			else if(snowflakes >= 100)
			{
				// The fields and PlayerPrefs are updated together and saved at once, so quitting
				// right after a purchase keeps it. snowmenUnlocked counts purchases only.
				snowman2Unlocked = 1;
				snowmanSelected = 2;
				snowman02Current = snowman02Selected;
				snowflakes = snowflakes - 100;
				PlayerPrefs.SetInt("Snowman2Unlocked", snowman2Unlocked);
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.SetInt("Snowflakes", snowflakes);
				snowmenUnlocked++;
				PlayerPrefs.SetInt("SnowmenUnlocked", snowmenUnlocked);
				PlayerPrefs.Save();
				
				textChange = true;				
			}
			else
			{	
				Debug.Log("You Can't Afford this");
			}
		}	
		if(GUI.Button(new Rect(icon3Posx, iconPosY, iconSize.x, iconSize.y), snowman03Current, noGuiStyle))
		{
			if(snowman3Unlocked == 1)
			{
				snowmanSelected = 3;
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.Save();
				textChange = true;

			}
			else if(snowflakes >= 250)
			{
				snowman3Unlocked = 1;
				snowmanSelected = 3;
				snowman03Current = snowman03Selected;
				snowflakes = snowflakes - 250;
				PlayerPrefs.SetInt("Snowman3Unlocked", snowman3Unlocked);
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.SetInt("Snowflakes", snowflakes);
				snowmenUnlocked++;
				PlayerPrefs.SetInt("SnowmenUnlocked", snowmenUnlocked);
				PlayerPrefs.Save();
				
				textChange = true;	
			}
			else
			{	
				Debug.Log("You Can't Afford this");
			}
		}	
		if(GUI.Button(new Rect(icon4Posx, iconPosY, iconSize.x, iconSize.y), snowman04Current, noGuiStyle))
		{
			if(snowman4Unlocked == 1)
			{
				snowmanSelected = 4;
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.Save();
				textChange = true;
			}
			else if(snowflakes >= 500)
			{
				snowman4Unlocked = 1;
				snowmanSelected = 4;
				snowman04Current = snowman04Selected;
				snowflakes = snowflakes - 500;
				PlayerPrefs.SetInt("Snowman4Unlocked", snowman4Unlocked);
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.SetInt("Snowflakes", snowflakes);
				snowmenUnlocked++;
				PlayerPrefs.SetInt("SnowmenUnlocked", snowmenUnlocked);
				PlayerPrefs.Save();
				
				textChange = true;
			}
			else
			{	
				Debug.Log("You Can't Afford this");
			}
		}
		if(GUI.Button(new Rect(icon5Posx, iconPosY, iconSize.x, iconSize.y), snowman05Current, noGuiStyle))
		{
			if(snowman5Unlocked == 1)
			{
				snowmanSelected = 5;
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.Save();
				textChange = true;
			}
			else if(snowflakes >= 1000)
			{
				snowman5Unlocked = 1;
				snowmanSelected = 5;
				snowman05Current = snowman05Selected;
				snowflakes = snowflakes - 1000;
				PlayerPrefs.SetInt("Snowman5Unlocked", snowman5Unlocked);
				PlayerPrefs.SetInt("SnowmanSelected", snowmanSelected);
				PlayerPrefs.SetInt("Snowflakes", snowflakes);
				snowmenUnlocked++;
				PlayerPrefs.SetInt("SnowmenUnlocked", snowmenUnlocked);
				textChange = true;
				PlayerPrefs.Save();
			}
			else
			{	
				Debug.Log("You Can't Afford this");
			}
		}
	}
}
