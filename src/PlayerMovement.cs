/*
 * Moves the player across four lanes, indices 0 to 3 into targetPos, and starts timed jumps. Input
 * comes from the A, D and space keys or from on-screen buttons: the left and right halves of the
 * upper three quarters change lane, and the bottom quarter jumps. Update, skipped while paused,
 * slides x toward the chosen lane. Input and sliding stop once charAnimate.fallStarted is set.
 */
using UnityEngine;


public class PlayerMovement : MonoBehaviour {
	
	public Transform[]targetPos;	// lane positions
	public static int playerPos;
	
	public bool     movePlayer;
	public Transform playerPosition;
	public float	speed; // player will shift lanes at a certain speed
	public float    speedMultiplyer;
	public float    finalTargetPos;
	
	public bool 	isPaused;
	
	public float distance;
	
	public float screenHeight;
	public float screenWidth;
	public Vector2 buttonSize;
	
	public float jumpButtonSize;
	public float jumpButtonPos;
	
	public GUIStyle noGUIStyle;
		
	public bool isGrounded;
	public float jumpingTimer;
	public bool fallStarted;
	
	public static bool jumping;
	
	void Start ()
	{
		screenWidth  = Screen.width;
		screenHeight = Screen.height;
		
		// On a 1920x1080 screen each lane button is 960x810 and the jump strip is 1920x270 along
		// the bottom.
		buttonSize.x = screenWidth/2;
		buttonSize.y = screenHeight - (screenHeight/4);
		
		jumpButtonSize = screenHeight / 4; 
		
		playerPos = 2;
		
		movePlayer = false;

		jumping = false;
		}
	
	void Update()
	{
		isPaused = PauseButton.paused;
		fallStarted = charAnimate.fallStarted;
		
		if(isPaused == false)
		{
		
		//******************
		//JUMP
		
		isGrounded = Gravity.isGrounded;
		
		if(jumping == true)
		{
			jumpingTimer = jumpingTimer + Time.deltaTime;
			// A jump lasts just over 0.8 seconds of unpaused time, after which another can start.
			if(jumpingTimer > 0.8f)
			{
				jumping = false;
				jumpingTimer = 0;
			}
		}
		
		//***********
		//MOVEMENT
		distance = Vector3.Distance(transform.position, targetPos[playerPos].position); // Calculate distance for x,y,z
		
		// Lane speed grows by a third of a unit per second all run. MoveTowards steps x by at most
		// speed times deltaTime and never overshoots the lane.
		speed = speed + Time.deltaTime/3;
		finalTargetPos = Mathf.MoveTowards(transform.position.x, targetPos[playerPos].position.x, speed * Time.deltaTime);
		
			if(fallStarted == false)
			{
			// "A" pressed - move left + restrict player lane to position 0
			if(Input.GetKeyDown ("a"))
			{
					
				if (playerPos > 0)
				{
					playerPos -= 1;
					movePlayer = true;
				}
			}
			// "D" pressed - move right + restrict player lane to position 3
			if(Input.GetKeyDown ("d"))
			{
				if (playerPos < 3)
				{
					playerPos += 1;
					movePlayer = true;
				}
			}
			
				if(Input.GetKeyDown("space") && jumping == false && isGrounded == true)
				{	
					jumping = true;
				}
			
				transform.position = new Vector3(finalTargetPos, transform.position.y, transform.position.z);
			}
		}
	}
	
	void OnGUI()
	{
		GUI.depth = -1;
		
		if(fallStarted == false)
		{
		//left button
		if(playerPos > 0)
		{
		if(GUI.Button(new Rect(0,0,buttonSize.x,buttonSize.y), "  ", noGUIStyle))
			playerPos--;
		}
		
		if(playerPos < 3)
		{
		//right button
		if(GUI.Button(new Rect(buttonSize.x,0,buttonSize.x,buttonSize.y), "  ", noGUIStyle))
			playerPos++;
		}
		//JUMP BUTTON
		
		if(GUI.Button(new Rect(0,buttonSize.y,screenWidth,jumpButtonSize), "  ", noGUIStyle))
		{
			if(jumping == false && isGrounded == true)
				jumping = true;
		}
		
		}
	}
}
