using UnityEngine;

public class StartTimer : MonoBehaviour
{
	public float timer;//start timer for game
	public GUIText target;
	
	void Start ()
	{
		timer = 0;
		//timer adds seconds onto initial timer
		target.text = "3";
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer = timer + Time.deltaTime;
		
		if(timer <= 1)
		{
			target.text = "3";
		}
		if(timer <= 2 && timer > 1)
		{
			target.text = "2";
		}
		if(timer <= 3 && timer > 2)
		{
			target.text = "1";
		}
		if(timer <= 3.5 && timer > 3)
		{
			target.text = "GO!";
		}
		
		if(timer > 5)
		{
			Destroy(target);
		}
	}
}
