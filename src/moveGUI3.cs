/*
 * Draws three on-screen buttons with Unity's immediate-mode GUI: left and right move pads and a
 * full-width jump strip. Each button's place and size is a fraction of the screen, measured once
 * in Start. A press only writes a log line.
 */
using UnityEngine;

public class moveGUI3 : MonoBehaviour 
{
	Vector2 leftGuiPos = Vector2.zero;
	Vector2 rightGuiPos = Vector2.zero;
	Vector2 moveGuiSize = Vector2.zero;
	Vector2 jumpGuiPos = Vector2.zero;
	Vector2 jumpGuiSize = Vector2.zero;
	public float leftPosYMult = 0.2f;
	public float rightPosXMult = 0.5f;
	public float rightPosYMult = 0.2f;
	public float moveSizeXMult  = 0.5f;
	public float moveSizeYMult = 0.6f;
	public float jumpPosYMult = 0.8f;
	public float jumpSizeYMult = 0.2f;

	/// <summary>
	/// Screen size is read only here, so a later resolution change leaves the buttons where they
	/// were. With the defaults on a 1000x600 screen, left sits at (0,120) and right at (500,120),
	/// both 500x360; jump sits at (0,480) and is 1000x120.
	/// </summary>
	void Start () 
	{
		leftGuiPos.x = 0;
		leftGuiPos.y = Screen.height * leftPosYMult;
		rightGuiPos.x = Screen.width * rightPosXMult;
		rightGuiPos.y = Screen.height * rightPosYMult;
		moveGuiSize.x = Screen.width * moveSizeXMult;
		moveGuiSize.y = Screen.height * moveSizeYMult;
		jumpGuiPos.x = 0;
		jumpGuiPos.y = Screen.height * jumpPosYMult;
		jumpGuiSize.x = Screen.width;
		jumpGuiSize.y = Screen.height * jumpSizeYMult;
	}

	void Update () 
	{
	
	}

	void OnGUI()
	{
		if( GUI.Button( new Rect( leftGuiPos.x, leftGuiPos.y, moveGuiSize.x, moveGuiSize.y ), "left" ) )
		{
			Debug.Log( "moved left" );
		}
		if( GUI.Button( new Rect( rightGuiPos.x, rightGuiPos.y, moveGuiSize.x, moveGuiSize.y ), "right" ) )
		{
			Debug.Log( "moved right" );
		}
		if( GUI.Button( new Rect( jumpGuiPos.x, jumpGuiPos.y, jumpGuiSize.x, jumpGuiSize.y ), "jump" ) )
		{
			Debug.Log( "jumped" );
		}
	}
}
