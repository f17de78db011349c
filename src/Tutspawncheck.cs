/*
 * Spawns the tutorial prefab at this object's position only when the timesPlayed key reads 0, then
 * sets it to 1 so the tutorial appears once.
 */
using UnityEngine;

public class Tutspawncheck : MonoBehaviour {

    public GameObject tutPrefab;

    void Start()
    {
        if (PlayerPrefs.GetInt("timesPlayed") == 0)
        {
            Instantiate(tutPrefab, transform.position, Quaternion.identity);
            PlayerPrefs.SetInt("timesPlayed", 1);
            PlayerPrefs.Save();
        }
    }


    void Update () 
    {
	
	}
}
