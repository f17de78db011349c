/*
 * Spins this object about its own Y axis at rotateSpeed degrees per second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour 
{
	public float rotateSpeed;
	

	void Update ()
	{
		transform.Rotate(0.0f,rotateSpeed * Time.deltaTime ,0.0f);
	}
}
