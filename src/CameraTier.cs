/*
 * Moves the camera's x toward the targetPos entry picked by a static index, which on-screen left
 * and right buttons step between 0 and 9. Start sizes and places the buttons once from the screen
 * size, Update moves the camera, and OnGUI handles the clicks.
 */
using UnityEngine;

public class CameraTier : MonoBehaviour {

	public static int playerPos = 0;
	public bool movePlayer = false;
	
	public float speed;
	public Transform[] targetPos;
	public float finalTargetPos;
	
	public Transform player;
	public float distance;

	public Texture moveLeft;
	public Texture moveRight;

	public Vector2 graphicSize;

	public float SHP;
	public float screenHeight;
	public float screenWidth;
	public float buffer;
	public float graphicHeight;
	public float moveLeftPos;
	public float moveRightPos;

	public GUIStyle noGuiStyle;


	// Use this for initialization
	void Start () {
		playerPos = 0;
		speed = 30f;

		screenHeight = Screen.height;
		screenWidth = Screen.width;
		
		// Scales against a 680-pixel-tall screen, capped at 1 so buttons only shrink, e.g. a
		// 340-pixel screen gives 0.5, making 61-pixel buttons with 5-pixel margins.
		SHP = screenHeight / 680f;
		if (SHP > 1) {
			SHP = 1f;
		}
		
		buffer = 10 * SHP;
		graphicSize.x = SHP * 122;
		graphicSize.y = SHP * 122;
		graphicHeight = (screenHeight/2) - (graphicSize.y/2);
		moveLeftPos = buffer;
		moveRightPos = screenWidth - buffer - graphicSize.x;

	}
	
	// Update is called once per frame
	void Update () {	

		finalTargetPos = Mathf.MoveTowards(transform.position.x, targetPos[playerPos].position.x, speed * Time.deltaTime);
		
		transform.position = new Vector3(finalTargetPos, transform.position.y, transform.position.z);
		
	}

	void OnGUI() {

		
		if (playerPos > 0) {
			if (GUI.Button (new Rect (moveLeftPos, graphicHeight, graphicSize.x, graphicSize.y), moveLeft, noGuiStyle)) {
				playerPos--;
			}
		}
		// Indexes up to 9 need at least ten targetPos entries.
		if (playerPos < 9) {
			if (GUI.Button (new Rect (moveRightPos, graphicHeight, graphicSize.x, graphicSize.y), moveRight, noGuiStyle)) {
				playerPos++;
			}
		}
	}



}
