/*
 * Shows three buttons along the bottom of the screen: the first opens an external address, the
 * second stores 0 under "RateApp". All three increment "hatsUnlocked", set "hat42Unlocked" to 1,
 * save and load the "Menu" scene.
 */
using UnityEngine;

public class RateAppScene : MonoBehaviour {
	
	public float screenHeight;
	public float screenWidth;
	public float SHP;
	public Vector2 graphicSize;
	public float graphicPosY;
	public float graphic1X;
	public float graphic2X;
	public float graphic3X;
	public Texture yesGraphic;
	public Texture noGraphic;
	public Texture laterGraphic;
	public float buffer;
	public int hatsUnlocked;
	
	public GUIStyle noGuiStyle;
	
	// Use this for initialization
	void Start ()
	{
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		
		SHP = screenHeight / 680.0f;
		
		if(SHP > 1.0f)
		{
			SHP = 1.0f;
		}
		
		hatsUnlocked = PlayerPrefs.GetInt("hatsUnlocked");
		
		graphicSize.x = 200 * SHP;
		graphicSize.y = 100 * SHP;
		
		// Leftover width split into four gaps around three 200 by 100 buttons. At 1280 by 680:
		// buffer 170, buttons at x 170, 540 and 910, y 680 - 85 - 100 = 495.
		buffer = (screenWidth - (graphicSize.x * 3)) / 4;
		
		graphicPosY = screenHeight - (buffer / 2) - graphicSize.y;
		
		graphic1X = buffer;
		graphic2X = (buffer * 2) + graphicSize.x;
		graphic3X = (buffer * 3) + (graphicSize.x * 2);
	}
	
	void OnGUI()
	{
		GUI.depth = -1;		
		
		if(GUI.Button(new Rect(graphic1X, graphicPosY, graphicSize.x, graphicSize.y), yesGraphic, noGuiStyle))
		{
			Application.OpenURL("market://details?id=com.RendaRel.RunFrostyRun");
			// hatsUnlocked is read once at Start, so each press writes that value plus one.
			hatsUnlocked = hatsUnlocked+1;
			PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
			PlayerPrefs.SetInt("hat42Unlocked", 1);
			PlayerPrefs.Save();
			Application.LoadLevel("Menu");
		}
		
		if(GUI.Button(new Rect(graphic2X, graphicPosY, graphicSize.x, graphicSize.y), laterGraphic, noGuiStyle))
		{
			// Only this button writes "RateApp", storing 0 alongside the same hat unlock as the
			// other two.
			PlayerPrefs.SetInt("RateApp", 0);
			hatsUnlocked = hatsUnlocked+1;
			PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
			PlayerPrefs.SetInt("hat42Unlocked", 1);
			PlayerPrefs.Save();
			Application.LoadLevel("Menu");
		}
		
		if(GUI.Button(new Rect(graphic3X, graphicPosY, graphicSize.x, graphicSize.y), noGraphic, noGuiStyle))
		{
			// Same unlock and save as the other buttons; scene loads only after PlayerPrefs.Save
			// so the values persist.
			PlayerPrefs.SetInt("hat42Unlocked", 1);
			hatsUnlocked = hatsUnlocked+1;
			PlayerPrefs.SetInt("hatsUnlocked", hatsUnlocked);
			PlayerPrefs.Save();
			Application.LoadLevel("Menu");
		}
	}
}
