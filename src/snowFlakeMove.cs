/*
 * Moves a snowflake on each unpaused frame. It either slides along -moveDirection at the shared
 * environment speed or, while PlayerHealth.snowMagnet is set, is pulled toward the player.
 */
using UnityEngine;

public class snowFlakeMove : MonoBehaviour {
    public float flakeSpeed = 2.0f;
    public float enviroSpeed = 10.0f;
    public Vector3 moveDirection = Vector3.forward;

    //player objects for collecting snowflakes
    Vector3 playerPos;
    Vector3 playerPosFinal;
    public GameObject Player;
    public bool snowMagnet;
    public bool isPaused;

	void Start () {
		Player = GameObject.FindWithTag("Player");
	}
	
	void Update ()
    {
        isPaused = PauseButton.paused;
		
		//Tells the script the current position of the player
        snowMagnet = PlayerHealth.snowMagnet;
        playerPos = Player.transform.position;

        if (isPaused == false)
        {

            if (snowMagnet == true)
            {
                flakeMove();
            }

            if (snowMagnet == false)
            {
                // The inspector value of enviroSpeed is overwritten every frame by
                // SpeedController.enviroSpeedControl.
                enviroSpeed = SpeedController.enviroSpeedControl;
                transform.Translate(-moveDirection * enviroSpeed * Time.deltaTime);
            }
        }
	}

    void flakeMove()
    {
        playerPosFinal = new Vector3(playerPos.x, 1.389413f, playerPos.z);

        // Each frame the flake covers the fraction Time.deltaTime * flakeSpeed of the remaining
        // gap. At 0.02 s and speed 2 that is 4%, so it eases in toward a target held at a fixed
        // height.
        transform.position = Vector3.Lerp(transform.position, playerPosFinal, Time.deltaTime * flakeSpeed);
    }
}
