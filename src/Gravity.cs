/*
 * Tracks whether this object stands on something by casting a 0.1-unit ray straight down each
 * frame, and publishes the result through the static isGrounded and falling flags. Being airborne
 * without jumping for fallTimer seconds sets falling.
 */
using UnityEngine;

public class Gravity : MonoBehaviour {
	public static bool isGrounded;
	public float gravity = 2.81f;
	public float fallTimer = 2.0f;
	/// <summary>
	/// Seconds spent off the ground while not jumping; any ground hit resets it to zero.
	/// </summary>
	public float timer;
	public float jumpSpeed = 20;
	public Vector3 moveDirection;
	public static bool falling;
	public bool jumping;
	// Use this for initialization
	void Start () {
		falling = false;
	}
	
	// Update is called once per frame
	void Update () {
		jumping = PlayerMovement.jumping;
		
		Vector3 bottom = transform.TransformDirection(Vector3.down); 
	    
		RaycastHit hit;
		if(Physics.Raycast(transform.position, bottom, out hit, 0.1f))
		{
			isGrounded = true;
			timer = 0.0f;
		}
		else if(jumping == false)
		{
			isGrounded = false;
			timer = timer + Time.deltaTime;
		}
		
		// Nothing here sets falling back to false; only Start clears it.
		if(isGrounded == false && timer >= fallTimer)
		{
			falling = true;
		}
	}
}
