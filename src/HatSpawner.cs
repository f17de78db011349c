/*
 * Spawns the hat whose index is stored under the "HatWorn" preference at the object tagged "Head",
 * then makes that hat a child of this object.
 */
using UnityEngine;

public class HatSpawner : MonoBehaviour {
	
	public GameObject[] hats;
	public int hatToSpawn;
	
	public Transform spawnPoint;
	public GameObject hatSpawned;
	
	
	void Awake () {
		spawnPoint = GameObject.FindWithTag ("Head").transform;
		
		// GetInt returns 0 when the key is absent, so the first hat is the default.
		hatToSpawn = PlayerPrefs.GetInt("HatWorn");
		
		Instantiate(hats[hatToSpawn], spawnPoint.transform.position, Quaternion.identity);
	}
	
	void Start() {
		// Relies on Awake having already instantiated the hat, which Unity guarantees by calling
		// Awake before Start.
		hatSpawned = GameObject.FindWithTag("Hat");
		hatSpawned.transform.parent = transform;
	}
}
