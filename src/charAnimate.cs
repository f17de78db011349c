/*
 * Picks the character's Run, Jump or Fall clip each frame from static state in Gravity,
 * PlayerMovement and PauseButton, and freezes all three clips while paused.
 */
using UnityEngine;

public class charAnimate : MonoBehaviour
{
    /// <summary>
    /// These static flags are reset in Start. Once fallin is true the fall branch stops, and once
    /// fallStarted is true Run is never crossfaded again until Start runs again.
    /// </summary>
    public static bool fallin;
    public Vector3 charPos;
    bool isNotGrounded;
    public bool jumping;
    public static bool fallStarted;
    public float fadeTime = 0.2f;
    public float fallAnimationTimer;
	
	// Use this for initialization
	void Start ()
    {
        charPos = transform.position;
        fallin = false;
        fallStarted = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        //check script for grounding state
        isNotGrounded = Gravity.falling;

        //check script for jump state
        jumping = PlayerMovement.jumping;

        //If game is paused set animation = 0 else = normal
        if (PauseButton.paused == false)
        {
            animation["Jump"].speed = 1.0f;
            animation["Fall"].speed = 1.0f;
            animation["Run"].speed = 1.0f;

            // While airborne and jumping, this branch is taken but does nothing, so Jump is only
            // faded in when not falling or after fallin is set.
            if (isNotGrounded == true && fallin == false)
            {
                if (jumping == false)
                {
                    animation.CrossFade("Fall", fadeTime);
                    fallStarted = true;
                    fallAnimationTimer += Time.deltaTime;
                    // The timer is never reset, so at 60 frames per second about 54 falling frames
                    // pass in total before fallin is set.
                    if (fallAnimationTimer > 0.9f)
                    {
                        fallin = true;
                    }
                }
            }
            //jump state
            else if (jumping == true)
            {
                animation.CrossFade("Jump", fadeTime);
            }
            //running state (default)
            else if (fallStarted == false)
            {
                animation.CrossFade("Run", fadeTime);
            }
        }
        else
        {
            animation["Jump"].speed = 0.0f;
            animation["Fall"].speed = 0.0f;
            animation["Run"].speed = 0.0f;
        }
	}

}
