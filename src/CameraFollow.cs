/*
 * While neither pause nor game over is flagged, slides the camera's x toward the targetPos entry
 * for PlayerMovement's lane index, with speed rising each frame.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	
	public int playerPos;
	public bool movePlayer = false;

	public float speed;
	public Transform[] targetPos;
	public float finalTargetPos;

	public bool isPaused;

	public Transform player;
	public float distance;

	public bool gameover;

	// Use this for initialization
	void Start () {
		
		playerPos = 2;
		movePlayer = false;
		
	}
	
	// Update is called once per frame
	void Update () {

		isPaused = PauseButton.paused;
		gameover = PlayerHealth.gameOver;

		if (isPaused == false && gameover == false) {
			playerPos = PlayerMovement.playerPos;

			// Speed gains one third per second of play, e.g. 5 reaches 15 after 30 seconds.
			speed = speed + (Time.deltaTime / 3);
			finalTargetPos = Mathf.MoveTowards (transform.position.x, targetPos [playerPos].position.x, speed * Time.deltaTime);
			transform.position = new Vector3 (finalTargetPos, transform.position.y, transform.position.z);
		}
	
	}
}
