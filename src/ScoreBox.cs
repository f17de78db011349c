/*
 * Shows the current score in the top-left corner: Update copies the static
 * PlayerHealth.currentScore each frame and OnGUI draws a box image with the rounded number over
 * it. Nothing draws while the loading screen is on or when the saved "MinGUI" value is nonzero.
 */
using UnityEngine;

public class ScoreBox : MonoBehaviour {
	public Texture graphic;
	public Vector2 graphicSize;
	public Vector2 graphicPosition;
	
	public float screenHeight;
	public float screenWidth;
	public float buffer;
	public float SHP;	
	
	public GUIStyle noGuiStyle;
	
	public int fontSizeFinal;
	
	public float currentScore;
	public int minGUI;
	
	void Start () {
		
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		
		SHP = screenHeight / 680.0f;
		if(SHP > 1.0f)
			SHP = 1.0f;
		
		minGUI = PlayerPrefs.GetInt("MinGUI");
		
		graphicSize.x = SHP * 200.0f;
		graphicSize.y = SHP * 84.0f;
		
		buffer = 10 * SHP;
		
		graphicPosition.x = buffer;
		graphicPosition.y = buffer;
		
		// At SHP 1 the font is 45 pixels; at 340 pixels high it is round(22.5) = 22.
		fontSizeFinal = Mathf.RoundToInt (45*SHP);
		
		// Writes into the inspector-assigned style, so every control drawn with it gets this font
		// size.
		noGuiStyle.fontSize = fontSizeFinal;
		
	}
	
	void Update()
	{
		currentScore = PlayerHealth.currentScore;
	}
	
	void OnGUI()
	{
		if (LoadingScreenSharp.LoadingScreenOn == false && minGUI == 0)
		{
			GUI.Box(new Rect(graphicPosition.x, graphicPosition.y, graphicSize.x, graphicSize.y), graphic, noGuiStyle);
			// The text rectangle is a fixed 100 by 100, unscaled; leading spaces push the number
			// right past the box's icon. A score of 12.6 shows as 13.
			GUI.Box(new Rect(graphicPosition.x, graphicPosition.y + (buffer*1.7f), 100, 100), "           " + Mathf.Round(currentScore), noGuiStyle);
		}
	}
}
