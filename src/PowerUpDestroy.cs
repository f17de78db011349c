using UnityEngine;

public class PowerUpDestroy : MonoBehaviour
{
	public bool poweredUp;
	public float timer;
	
	void Start ()
	{
	poweredUp = false;	//this will destory the power after 6 seconds if the player has not
						//collected it due to random spawning behind mountains.
	}
	

	void Update ()
	{
		poweredUp = PlayerHealth.poweredUp;
		timer = timer + Time.deltaTime;
		
		if(timer >= 6)
		{
			Destroy(gameObject);
		}
		
		if(poweredUp)
		{
			Destroy(gameObject);
		}
	}
}
