/*
 * Stand-in for the Chartboost ad SDK's Android bridge. There is no ad network here: an
 * interstitial is only said on the console.
 */
using System;

public static class ChartboostAndroid {
	public static void showInterstitial (string location) {
		Console.WriteLine("Chartboost: interstitial shown");
	}
}
