/*
 * Shows the collected snowflake count in the top-right corner, sized by screen height with SHP
 * capped at 1. Update copies the static PlayerHealth values each frame; OnGUI draws them only when
 * the loading screen is off and the saved "MinGUI" value is 0.
 */
using UnityEngine;

public class SnowFlakeBox : MonoBehaviour {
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

	public int snowflakesCollected;
	
	void Start () {
		
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		
		SHP = screenHeight / 680.0f;
		
		if(SHP > 1.0f)
			SHP = 1.0f;
		
		minGUI = PlayerPrefs.GetInt("MinGUI");
		
		buffer = 10 * SHP;
		
		graphicSize.x = SHP * 200.0f;
		graphicSize.y = SHP * 84.0f;
		
		// Right-aligned with one buffer of margin: on a 1280 by 680 screen the box starts at x
		// 1280 - 200 - 10 = 1070.
		graphicPosition.x = screenWidth - graphicSize.x - buffer;
		graphicPosition.y = buffer;
		
		// Font is 60 pixels at SHP 1, larger than the 45 of the score box.
		fontSizeFinal = Mathf.RoundToInt (60*SHP);
		
		noGuiStyle.fontSize = fontSizeFinal;
		
	}
	
	void Update()
	{
		snowflakesCollected = PlayerHealth.snowflakesCollected;
		currentScore = PlayerHealth.currentScore;
	}
	
	void OnGUI()
	{
		GUI.depth = -1;
		
		if (LoadingScreenSharp.LoadingScreenOn == false && minGUI == 0)
		{
			GUI.Box(new Rect(graphicPosition.x, graphicPosition.y, graphicSize.x, graphicSize.y), graphic, noGuiStyle);
			// Integer division halves the stored count and drops the remainder, so 7 collected
			// shows as 3.
			GUI.Box(new Rect(graphicPosition.x, graphicPosition.y + (buffer), 100, 100), "       " + snowflakesCollected/2, noGuiStyle);
		}
	}
}
