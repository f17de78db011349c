/*
 * Draws a pause toggle at the top centre and, while paused, a centred quit button that marks the
 * loading screen on, saves preferences and loads the "Menu" scene. The static paused flag is the
 * shared pause state, reset to false at Start.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {
	public int buffer = 10;
	public Texture pausedGraphic;
	public Texture playGraphic;
	public Texture quitButton;
	public Vector2 graphicSize;
	public Vector2 quitSize;
	public Vector2 quitPosition;
	public Vector2 graphicPosition;
	
	public float SHP;
	public float screenHeight;
	public float screenWidth;	
	public string levelToLoad;
	
	public Color GUIColorr = Color.white;
	
	public static bool paused;
	
	public GUIStyle noGuiStyle;
	public GameObject RIP;
	
	void Start () {
		
		paused = false;
		
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		
		// SHP here is the raw ratio without a cap, so on a 1360-pixel-high screen it is 2 and the
		// pause graphic is 244 by 208.
		SHP = screenHeight /680.0f;
		
		graphicSize.x = SHP * 122.0f;
		graphicSize.y = SHP * 104.0f;
		
		quitSize.x = SHP * 270.0f;
		quitSize.y = SHP * 112.0f;
		
		graphicPosition.x = (screenWidth/2) - (graphicSize.x/2);
		// buffer is applied in raw pixels, unscaled.
		graphicPosition.y = buffer;
		
		quitPosition.x = (screenWidth/2) - (quitSize.x/2);
		quitPosition.y = (screenHeight/2) - (quitSize.y/2) ;
	}
	
	void Update()
	{
		
	}
	
	void OnGUI()
	{
		GUI.depth = -1;
		
		// All pause controls vanish while LoadingScreenSharp reports the loading screen as on.
		if(LoadingScreenSharp.LoadingScreenOn == false)
		{
			if(paused == false)
			{
				if(GUI.Button(new Rect(graphicPosition.x, graphicPosition.y, graphicSize.x, graphicSize.y), pausedGraphic, noGuiStyle))
				{
					paused = true;
				}
			}
			else if(paused == true)
			{
				if(GUI.Button(new Rect(graphicPosition.x, graphicPosition.y, graphicSize.x, graphicSize.y), playGraphic, noGuiStyle))
				{
					paused = false;
				}
			
				// Rechecks paused so that a press on the play button earlier in this same pass
				// hides the quit button at once.
				if(paused == true && GUI.Button(new Rect(quitPosition.x, quitPosition.y, quitSize.x, quitSize.y), quitButton, noGuiStyle))
				{	
					LoadingScreenSharp.LoadingScreenOn = true;
					PlayerPrefs.Save();
					Application.LoadLevel("Menu");
				}
			}
		}
	}
}
