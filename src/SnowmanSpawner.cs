/*
 * Spawns the snowman prefab chosen in PlayerPrefs in Awake, then in Start finds it by tag and
 * parents it to this object.
 */
using UnityEngine;

public class SnowmanSpawner :  MonoBehaviour 
{
	public GameObject[] snowmen;
	public  int snowmenSelected;
	public Transform spawnPoint;
	public GameObject snowmanSpawned;

	
	void Awake () 
	{
		snowmenSelected = PlayerPrefs.GetInt("SnowmanSelected");
		// A stored 0, the default for a missing key, selects the first prefab, and value n uses
		// snowmen[n-1].
		if(snowmenSelected == 0)
		{
			snowmenSelected = 1;
		}
		Instantiate(snowmen[snowmenSelected - 1], spawnPoint.transform.position, Quaternion.identity);
		
	}
	void Start()
	{
		snowmanSpawned = GameObject.FindWithTag("snowman");
		snowmanSpawned.transform.parent = this.transform;
	}
}
