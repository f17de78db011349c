/*
 * Removes a snowflake once it reaches deathPoint on the z axis, or when it touches the player
 * while the game is still running, playing a pickup sound on touch.
 */
using UnityEngine;

public class flakeDestroy : MonoBehaviour
{
    public float deathPoint;
    public int SFXEnabled;
    public bool gameOver;
    public GameObject snowSound;

	void Start () {
        SFXEnabled = PlayerPrefs.GetInt("SFXOn");
	}
	
	// Update is called once per frame
	void Update ()
    {
        gameOver = PlayerHealth.gameOver;
        if (transform.position.z <= deathPoint)
        {
            Destroy(gameObject);
        }
	}

    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "Player" && gameOver == false)
        {
            // SFXOn is read only once in Start, and the sound spawns only when it read 0.
            if (SFXEnabled == 0)
            {
                Instantiate(snowSound, transform.position, Quaternion.identity); //instantiate snow sound   
            }
            Destroy(gameObject);
        }
    }
}
