/*
 * On Start, unless paused, rolls once to drop a snowflake or a power-up into one randomly chosen
 * empty lane.
 */
using UnityEngine;

public class Special_Spawner : MonoBehaviour
{
	
	public GameObject snowflake;
	public GameObject shield;
	public GameObject snowMagnet;
	public GameObject ScoreMultiplier;
	
	
	//chance to spawn special
	public int specialSpawn;
	public int specialLane;
	public int totalEmptyLanes;
	public Transform[]emptyLanes;
	
	//powerup spawn chance
	public  int powerupSpawn;
	public int powerupLane;
	public bool poweredUp;
	
	public bool paused;
	
	void Start ()
	{
	paused = PauseButton.paused;
	poweredUp = PlayerHealth.poweredUp;
	 if(paused == false)
	 {	
		// Range(1,10) gives 1 to 9. Rolls 1, 2 and 7 spawn a snowflake (3 in 9), roll 4 tries a
		// power-up only if none is active, and the rest spawn nothing.
		specialSpawn = Random.Range(1,10);
		// Picks 0 to totalEmptyLanes-1, so totalEmptyLanes must not exceed the length of
		// emptyLanes.
		specialLane = Random.Range(0,totalEmptyLanes);
		if (specialSpawn == 1 || specialSpawn == 2)
		{

			Instantiate(snowflake,emptyLanes[specialLane].transform.position,Quaternion.identity);
		}
		
		else if (specialSpawn == 4)
		{
			if(poweredUp == false)
			{
			SpecialSpawner();
			}
		}
		
		else if(specialSpawn == 7)
		{
			Instantiate(snowflake,emptyLanes[specialLane].transform.position,Quaternion.identity);
		}
	}
}
void SpecialSpawner()
{
	// Rolls 1 to 10, and each pair is a 2 in 10 chance of shield, 2x score or magnet. Rolls 3, 4,
	// 7 and 8 spawn nothing.
	powerupSpawn = Random.Range(1,11);
	if(powerupSpawn == 1 || powerupSpawn == 2)//spawn shield
	{
		Instantiate(shield,emptyLanes[specialLane].transform.position,Quaternion.identity);
	}
	else if(powerupSpawn == 5 || powerupSpawn == 6)//spawn 2 x score
	{
		Instantiate(ScoreMultiplier,emptyLanes[specialLane].transform.position,Quaternion.identity);
	}
	else if(powerupSpawn == 10 || powerupSpawn == 9)
	{
		Instantiate(snowMagnet,emptyLanes[specialLane].transform.position,Quaternion.identity);
	}
	
}
}
