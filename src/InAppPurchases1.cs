/*
 * Draws the same five-button layout as InAppPurchases, two columns of two with a fifth centred
 * underneath, sized from screen height with SHP capped at 1. It reads and writes no preferences,
 * and every button body is empty, so clicks change no state.
 */
using UnityEngine;

public class InAppPurchases1 : MonoBehaviour {
	
	public float screenHeight;
	public float screenWidth;
	public float SHP;
	public Vector2 iconSize;
	public float buffer;
	public float bigBuffer;
	public float bigBuffer2;
	public float coll1;
	public float coll2;
	public float row1;
	public float row2;
	public Vector2 disableAdButton;
	
	public Texture purchase1;
	public Texture purchase2;
	public Texture purchase3;
	public Texture purchase4;
	public Texture purchase5;
	
	public GUIStyle noGuiStyle;
	
	// Use this for initialization
	void Start () {
		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		SHP = screenHeight / 680.0f;
		
		if(SHP > 1.0f)
		{
			SHP = 1.0f;
		}
		
		iconSize.x = 400 * SHP;
		iconSize.y = 100 * SHP;
		
		// If the screen is narrower than two icons (800 pixels at SHP 1), bigBuffer goes negative
		// and the columns overlap or start off screen.
		bigBuffer = ((screenWidth - (iconSize.x * 2))/3);
		bigBuffer2 = ((screenHeight - (iconSize.y * 3))/4);
		
		// row values are x positions and coll values y positions, as in InAppPurchases.
		row1 = bigBuffer;
		row2 = (bigBuffer*2) + iconSize.x;
		coll1 = (bigBuffer2 * 2);
		coll2 = (bigBuffer2 * 3) + iconSize.y;
		
		disableAdButton.x = (screenWidth/2) - (iconSize.x/2);
		disableAdButton.y = (bigBuffer2 * 4.5f) + iconSize.y;
		
	}
	
	void OnGUI()
	{
		// GUI.depth -1 draws these controls in front of OnGUI output using a higher depth.
		GUI.depth = -1;
		
		if(GUI.Button (new Rect (row1, coll1, iconSize.x, iconSize.y), purchase1, noGuiStyle))
		{
		}
		
		if(GUI.Button (new Rect (row1, coll2, iconSize.x, iconSize.y), purchase2, noGuiStyle))
		{
		}
		
		if(GUI.Button (new Rect (row2, coll1, iconSize.x, iconSize.y), purchase3, noGuiStyle))
		{
		}
		
		if(GUI.Button (new Rect (row2, coll2, iconSize.x, iconSize.y), purchase4, noGuiStyle))
		{
		}
		
		if(GUI.Button (new Rect (disableAdButton.x, disableAdButton.y, iconSize.x, iconSize.y), purchase5, noGuiStyle))
		{
		}
	}
	
}
