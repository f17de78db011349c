/*
 * Menu of five image buttons, two rows of two plus a fifth centred near the bottom, each loading
 * the scene named in its levelToLoad field. Sizes follow screen height with SHP capped at 1, and
 * gaps come from leftover width.
 */
using UnityEngine;

public class TierHatGUI : MonoBehaviour {
	
	public float screenHeight;
	public float screenWidth;
	public float SHP;
	public Vector2 iconSize;
	public float buffer;
	public float bigBuffer;
	public float coll1;
	public float coll2;
	public float row1;
	public float row2;
	public Vector2 disableAdButton;
	
	public Texture tier1;
	public Texture tier2;
	public Texture tier3;
	public Texture tier4;
	public Texture tier5;
	
	public GUIStyle noGuiStyle;
	
	public string levelToLoad01;
	public string levelToLoad02;
	public string levelToLoad03;
	public string levelToLoad04;
	public string levelToLoad05;
	
	// Use this for initialization
	void Start ()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		SHP = screenHeight / 680.0f;
		
		if(SHP > 1.0f)
		{
			SHP = 1.0f;
		}
		
		iconSize.x = 400 * SHP;
		iconSize.y = 100 * SHP;
		
		// Negative when width is under two icons, which makes the columns overlap.
		bigBuffer = ((screenWidth - (iconSize.x * 2))/3);
		
		row1 = bigBuffer;
		row2 = (bigBuffer*2) + iconSize.x;
		// Grid starts at mid-height; the second row sits one icon plus a seventh of bigBuffer
		// lower. At 1280 by 680: bigBuffer 160, rows at y 340 and 462.86.
		coll1 = (screenHeight/2);
		coll2 = (coll1 + iconSize.y + (bigBuffer/7) );
		
		disableAdButton.x = (screenWidth/2) - (iconSize.x/2);
		
		// At 1280 by 680 the fifth button is at x 440, y 680 - 100 - 40 = 540.
		disableAdButton.y = screenHeight - iconSize.y - (bigBuffer/4);
		
	}
	
	void OnGUI() {
	GUI.depth = -1;	
		
		// Each button passes its field straight to Application.LoadLevel; an empty or unknown
		// scene name is left for Unity to handle.
		if (GUI.Button(new Rect(row1, coll1, iconSize.x, iconSize.y), tier1, noGuiStyle))
		{
			Application.LoadLevel(levelToLoad01);
		}
		
		if (GUI.Button(new Rect(row2, coll1, iconSize.x, iconSize.y), tier2, noGuiStyle))
		{
			Application.LoadLevel(levelToLoad02);
		}
		
		if (GUI.Button(new Rect(row1, coll2, iconSize.x, iconSize.y), tier3, noGuiStyle))
		{
			Application.LoadLevel(levelToLoad03);
		}
		
		if (GUI.Button(new Rect(row2, coll2, iconSize.x, iconSize.y), tier4, noGuiStyle))
		{
			Application.LoadLevel(levelToLoad04);
		}
		
		if (GUI.Button(new Rect(disableAdButton.x, disableAdButton.y, iconSize.x, iconSize.y), tier5, noGuiStyle))
		{
			Application.LoadLevel(levelToLoad05);
		}
	}
}
