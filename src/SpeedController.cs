/*
 * Holds the shared environment speed. It starts at 30 and rises 0.3 per second while playing and
 * unpaused until about 55, which takes roughly 83 seconds. After game over it falls 25 per second
 * and is clamped at 0.
 */
using UnityEngine;

public class SpeedController : MonoBehaviour
{
	public static float enviroSpeedControl;
	public bool isPaused;
	public bool gameOver;
	
	void Start ()
	{
		enviroSpeedControl = 30;
	}
	
	// Update is called once per frame
	void Update ()
	{
		isPaused = PauseButton.paused;
		gameOver = PlayerHealth.gameOver;
		
		if (gameOver == false && enviroSpeedControl <= 55 && isPaused == false)
		{
			enviroSpeedControl = enviroSpeedControl + 0.3f * Time.deltaTime;
		}
		if (enviroSpeedControl >= 55)
		Debug.Log("Max Speed ACHIEVED");
		
		if(gameOver == true && enviroSpeedControl > 0)
		{
			enviroSpeedControl = enviroSpeedControl - 25* Time.deltaTime;
		}
		if(gameOver == true && enviroSpeedControl < 0)
		{
			enviroSpeedControl = 0;
		}
	}
}
