/*
 * Shows a Chartboost interstitial at scene start unless the saved AdsDisabled value is nonzero.
 */
using UnityEngine;

public class DisplayAds : MonoBehaviour {
public int adDisplay;

	// Use this for initialization
	void Start () {
		adDisplay = PlayerPrefs.GetInt("AdsDisabled");
		if(adDisplay == 0)
		{
			ChartboostAndroid.showInterstitial(null);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
