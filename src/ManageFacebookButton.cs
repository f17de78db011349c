/*
 * Shows one button centred at the bottom of the screen that loads the "Facebook" scene when
 * pressed.
 */
using UnityEngine;

public class ManageFacebookButton : MonoBehaviour {
	
	public Texture manageFacebook;
	public float SHP;
	public float ScreenHeight;
	public float ScreenWidth;
	public Vector2 guiSize;
	public Vector2 guiPosition;
	public float buffer;
	
	public GUIStyle noGuiStyle;
	
	// Use this for initialization
	void Start () {
		ScreenHeight = Screen.height;
		ScreenWidth = Screen.width;
		
		SHP = ScreenHeight / 680.0f;
		
		if(SHP > 1)
			SHP = 1;
		
		// Margin scaled with screen height; half of it is left under the button.
		buffer = 20.0f * SHP;
		
		
		
		guiSize.x = 250 * SHP;
		guiSize.y = 150 * SHP;
		
		guiPosition.x = ScreenWidth/2 - guiSize.x/2;
		// At 680 pixels high: SHP 1, buffer 20, size 250 by 150, so the top edge is at 680 - 150 -
		// 10 = 520.
		guiPosition.y = ScreenHeight - guiSize.y - buffer/2;
	}
	
	void OnGUI()
	{
		GUI.depth = -1;
		
		if(GUI.Button(new Rect(guiPosition.x, guiPosition.y, guiSize.x, guiSize.y), manageFacebook, noGuiStyle))
		{
			Application.LoadLevel("Facebook");
		}
	}
}
