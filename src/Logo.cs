/*
 * Draws a logo texture centred horizontally near the top of the screen, scaled from a 1024 by 360
 * base by screen height with the scale capped at 1.
 */
using UnityEngine;

public class Logo : MonoBehaviour {
	
	public int buffer = 10;
	public Texture logoGraphic;
	public Vector2 graphicSize;
	public Vector2 graphicPosition;
	
	public float SHP;
	public float screenHeight;
	public float screenWidth;	
	
	public Color GUIColorr = Color.white;
	
	public GUIStyle noGuiStyle;
	public GameObject RIP;
	
	void Start () {
		
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		
		SHP = screenHeight / 680.0f;
		
		if(SHP > 1.0)
		{
			SHP = 1;
		}
		
		// On a 340-pixel-high screen SHP is 0.5, giving a 512 by 180 logo placed 10 pixels from
		// the top.
		graphicSize.x = SHP * 1024.0f;
		graphicSize.y = SHP * 360.0f;
		
		graphicPosition.x = (screenWidth/2) - (graphicSize.x/2);
		graphicPosition.y = buffer * 2 * SHP;
	}
	
	void OnGUI()
	{
		GUI.depth = -1;
		
		GUI.Box(new Rect(graphicPosition.x, graphicPosition.y, graphicSize.x, graphicSize.y), logoGraphic, noGuiStyle);
	}
}
