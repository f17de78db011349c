/*
 * Shows a shield bubble while PlayerHealth.shielded is set. It spawns ShieldPrefab once, finds it
 * by the Snowball tag and parents it here so it follows. With one second or less left, it removes
 * the bubble and spawns snowballDie.
 */
using UnityEngine;

public class ShieldSpawn : MonoBehaviour 
{
	public GameObject ShieldPrefab;
	public bool shielded;
	public bool shieldSpawned;
	public GameObject spawnedShield;
	public GameObject snowballDie;
	
	public float powerUpTimer;
	
	public bool shieldPreDeath;

	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		powerUpTimer = PlayerHealth.powerUpTimer;
		shielded = PlayerHealth.shielded;
		
		if(powerUpTimer <= 1 && shieldPreDeath == true)
		{
			Destroy(spawnedShield);
			Instantiate(snowballDie,transform.position,Quaternion.identity);
			shieldPreDeath = false;
		}
		//if shield powerup is cease, resset spawn bool
		if (shielded == false && shieldSpawned == true)
		{
			shieldSpawned = false;
		}
		
		if (shielded == true)
		{
			if(shieldSpawned == false)
			{
			Instantiate(ShieldPrefab,transform.position,Quaternion.identity);
			shieldSpawned = true;
			shieldPreDeath = true;
			spawnedShield = GameObject.FindWithTag("Snowball");
			spawnedShield.transform.parent = this.transform;
			}
		}
	}
}
