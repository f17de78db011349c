using UnityEngine;

public class Rotate : MonoBehaviour 
{
	public float rotateSpeed;
	

	void Update ()
	{
		transform.Rotate(0.0f,transform.rotation.y * rotateSpeed ,0.0f);
	}
}
