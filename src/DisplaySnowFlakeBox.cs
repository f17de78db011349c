/*
 * Draws the snowflake counter in the top-right corner: a background image with the saved
 * Snowflakes total written over it. Update reads the count from PlayerPrefs every frame, so
 * purchases made elsewhere show up at once. The size and font scale with screen height, capped at
 * full size for screens 680 pixels or taller.
 */
using UnityEngine;

public class DisplaySnowFlakeBox : MonoBehaviour {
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
public int snowflakesCollected;

	// Use this for initialization
	void Start () {
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		SHP = screenHeight / 680;
		if(SHP > 1)
		{
			SHP = 1;
		}
		buffer = 10 * SHP;
		graphicSize.x = SHP * 200;
		graphicSize.y = SHP * 84;
		graphicPosition.x = screenWidth - graphicSize.x - (buffer * 3);
		graphicPosition.y = buffer;
		fontSizeFinal = Mathf.RoundToInt(40 * SHP);
		noGuiStyle.fontSize = fontSizeFinal;
	}
	
	// Update is called once per frame
	void Update () {
		snowflakesCollected = PlayerPrefs.GetInt("Snowflakes");
	}
	
	void OnGUI()
	{
		GUI.depth = -1;
		GUI.Box(new Rect(graphicPosition.x, graphicPosition.y, graphicSize.x, graphicSize.y), graphic, noGuiStyle);
		// The leading spaces shift the number right inside its box, which stays 100x100 at every
		// scale.
		GUI.Box(new Rect(graphicPosition.x + buffer*2, graphicPosition.y + buffer * 2, 100, 100), "       " + snowflakesCollected, noGuiStyle);
	}
}
