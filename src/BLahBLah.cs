/*
 * Slides this object's x toward the targetPos entry picked by a lane index, which starts at 2 and
 * which the A and D keys step between 0 and 3.
 */
using UnityEngine;

public class BLahBLah : MonoBehaviour {

	public Transform[] targetPos;
	public int playerPos;
	public bool movePlayer = false;
	public Transform playerPosition;
	
	public float speed;
	public float finalTargetPos;

	// Use this for initialization
	void Start () {
	
		playerPos = 2;
		movePlayer = false;

	}
	
	// Update is called once per frame
	void Update () {

		// The target is read before the key checks, so a lane change starts moving next frame.
		finalTargetPos = Mathf.MoveTowards(this.transform.position.x, this.targetPos[this.playerPos].position.x, this.speed * Time.deltaTime);
		if (Input.GetKeyDown("a") && this.playerPos > 0)
		{
			this.playerPos = this.playerPos - 1;
			this.movePlayer = true;
		}
		if (Input.GetKeyDown("d") && this.playerPos < 3)
		{
			this.playerPos = this.playerPos + 1;
			this.movePlayer = true;
		}

		transform.position = new Vector3(finalTargetPos, transform.position.y, transform.position.z);

		
		
	}
}
