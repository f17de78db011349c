/*
 * Keeps an obstacle cycling along the track. Unless spotCheck is set, each frame it casts a ray
 * backwards; if the ray hits an object tagged base, the obstacle moves to 90 units past that base
 * on z. Touching a base trigger spawns a random prefab from obj at spawnPoint and destroys this
 * object.
 */
using UnityEngine;

public class DestroyScriptAlt : MonoBehaviour {
public Transform spawnPoint;
public GameObject[] obj;
public bool timeToDie;
public bool spotCheck;
public Vector3 spotTransform;


	// Use this for initialization
	void Start () {
		timeToDie = false;
	}
	
	// Update is called once per frame
	void Update () {
		
			if(!spotCheck)
			{
				Vector3 fwd = transform.TransformDirection(Vector3.forward);
				RaycastHit hit;
				if (Physics.Raycast(transform.position, -fwd, out hit, 3000)) 
				{ 
					if(hit.collider.gameObject.tag == "base")
					{
					transform.position = new Vector3(transform.position.x, transform.position.y, hit.transform.position.z + 90);
					}
				}
			}
		if(timeToDie)
		{
			// The int Random.Range excludes its upper bound, so any index from 0 to length-1 can
			// be picked; obj must not be empty.
			Instantiate(obj[Random.Range(0, obj.GetLength(0))], spawnPoint.position, Quaternion.identity);
			
			Destroy(this.gameObject);
		}
	}
	
	void OnTriggerEnter(Collider other) 
	{
		
		if (other.tag == "base") 
		{
			timeToDie = true;
		}
		
	}
	
}
