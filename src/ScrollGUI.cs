/*
 * Logs a message each time the first touch on screen begins.
 */
using UnityEngine;

public class ScrollGUI : MonoBehaviour
{

	void Start ()
	{
	
	}
	

	void Update ()
	{
		if( Input.touchCount > 0 ) 
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				Debug.Log("swiped");
		} 
	}
}
