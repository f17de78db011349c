/*
 * Shows the saved high score in a box near screen centre, with font size and position computed
 * once in Start and drawn by OnGUI every frame.
 */
using UnityEngine;

public class HighScoreText : MonoBehaviour {
	public float screenHeight;
	public float screenWidth;
	public float SHP;
	public int highScore;
	public float buffer;
	public GUIStyle noGuiStyle;
	public float fontSize;
	public int fontSizeFinal;
	public Vector2 highscorePosition;

	void Start () 
	{
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		// Scale against a 680-pixel-tall screen, capped at 1; height 544 gives 0.8, so fontSize is
		// 84.
		SHP = screenHeight / 680f;
		if(SHP > 1)
		{
			SHP = 1;
		}

		// Reads 0 when no high score has been saved.
		highScore = PlayerPrefs.GetInt ("HighScore");
		buffer = 10f * SHP;
		fontSize = ( SHP * 105 );
		fontSizeFinal = Mathf.RoundToInt (fontSize);
		noGuiStyle.fontSize = fontSizeFinal;
		highscorePosition.x = (screenWidth / 2) - (fontSize *3);
		highscorePosition.y = (screenHeight / 2) - (fontSizeFinal/2);
	}

	void OnGUI()
	{
		GUI.depth = -1;
		GUI.Box (new Rect (highscorePosition.x, highscorePosition.y, 500,350      ), " My Highscore  \n          " + highScore, noGuiStyle);

	}
}
