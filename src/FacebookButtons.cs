/*
 * Lays out a login and a logout image button side by side, with equal gaps to the screen edges and
 * between the two. Both are scaled by screen height, capped at full size at 680 pixels.
 */
using UnityEngine;
using Facebook;

public class FacebookButtons : MonoBehaviour {
public Texture facebookLogIn;
public Texture facebookLogOut;
public Texture inviteFriends;
public float SHP;
public float ScreenHeight;
public float ScreenWidth;
public Vector2 guiSize;
public Vector2 loginPos;
public Vector2 logoutPos;
public float buffer;
public float splitBuffer;
public GUIStyle noGuiStyle;
	// Use this for initialization
	void Start () {
		ScreenHeight = Screen.height;
		ScreenWidth = Screen.width;
		SHP = ScreenHeight / 680;
		if(SHP > 1)
		{
			SHP = 1;
		}
		buffer = 20 * SHP;
		guiSize.x = 400 * SHP;
		guiSize.y = 100 * SHP;
		// splitBuffer divides the leftover width into three equal gaps. At 1280x680, two 400-wide
		// buttons leave 480 pixels, so each gap is 160: login sits at x 160 and logout at x 720,
		// both at y 220.
		splitBuffer = (ScreenWidth - (guiSize.x * 2))/3;
		loginPos.x = splitBuffer;
		loginPos.y = (guiSize.y * 2) + buffer;
		logoutPos.x = ((splitBuffer * 2) + guiSize.x);
		logoutPos.y = (guiSize.y * 2) + buffer; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(loginPos.x, loginPos.y, guiSize.x, guiSize.y), facebookLogIn, noGuiStyle))
		{
			FB.Login("email,publish_actions");
		}
		if(GUI.Button(new Rect(logoutPos.x, logoutPos.y, guiSize.x, guiSize.y), facebookLogOut, noGuiStyle))
		{
			FB.Logout();
		}
	}
}
