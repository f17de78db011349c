/*
 * Loads the menu, shop, options, store and rate scenes with preset PlayerPrefs and taps their
 * buttons. It then checks the prefs saved, the next scene loaded, the log and the drawn controls.
 * Prefs carry over between loads within one test.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void MenuShowsLogoBalanceAndAnAdAndOpensFacebook () {
		// The balance of 77 is drawn with leading spaces, and the tap at 640 600 loads the
		// Facebook scene.
		PlayerPrefs.SetInt("Snowflakes", 77);
		Run("load Menu");
		Assert.Contains("Chartboost: interstitial shown", log.ToString());
		Assert.True(Drawn("logoGraphic"));
		Assert.True(Drawn("       77"));
		Run("tap 640 600");
		Assert.Equal("Facebook", Application.loadedLevelName);
	}

	[Fact]
	public void SnowmanShopSellsALockedSnowmanAndSelectsAnOwnedOne () {
		PlayerPrefs.SetInt("Snowflakes", 100);
		// Snowman 2 costs 100: buying it empties the balance, unlocks and selects it, and counts
		// one unlocked snowman. The tap at 290 then selects the owned snowman 1 at no charge.
		Run("load Snowmen", "tap 460 180", "wait 0.1");
		Assert.Equal(0, Pref("Snowflakes"));
		Assert.Equal(1, Pref("Snowman2Unlocked"));
		Assert.Equal(2, Pref("SnowmanSelected"));
		Assert.Equal(1, Pref("SnowmenUnlocked"));
		Assert.True(Drawn("snowman02Selected"));
		Run("tap 290 180", "wait 0.1");
		Assert.Equal(1, Pref("SnowmanSelected"));
		Assert.True(Drawn("snowman01Selected"));
		Assert.Contains(GUI.drawn, control => control.EndsWith(" snowman02"));
	}

	[Fact]
	public void SnowmanShopRefusesWhatTheBalanceDoesNotCover () {
		// Prices and tap x positions of snowmen 2 to 5. A balance one short is refused and left as
		// it was, while the exact price buys and selects.
		int[] prices = { 100, 250, 500, 1000 };
		float[] taps = { 460, 640, 815, 990 };
		for (int snowman = 0; snowman < 4; snowman++) {
			PlayerPrefs.SetInt("Snowflakes", prices[snowman] - 1);
			Run("load Snowmen", "tap " + taps[snowman] + " 180");
			Assert.Equal(prices[snowman] - 1, Pref("Snowflakes"));
			Assert.Equal(0, Pref("Snowman" + (snowman + 2) + "Unlocked"));
			PlayerPrefs.SetInt("Snowflakes", prices[snowman]);
			Run("load Snowmen", "tap " + taps[snowman] + " 180");
			Assert.Equal(0, Pref("Snowflakes"));
			Assert.Equal(snowman + 2, Pref("SnowmanSelected"));
		}
		Assert.Contains("You Can't Afford this", log.ToString());
		Assert.Equal(4, Pref("SnowmenUnlocked"));
	}

	[Fact]
	public void HatTierButtonsLoadTheTierScenes () {
		// Two rows of two buttons and one below them load Tier1 to Tier5 in order.
		string[] taps = { "360 390", "920 390", "360 510", "920 510", "640 590" };
		for (int tier = 0; tier < 5; tier++) {
			Run("load Hats", "tap " + taps[tier]);
			Assert.Equal("Tier" + (tier + 1), Application.loadedLevelName);
		}
	}

	[Fact]
	public void HatShopStepsTheCameraAndSellsTheHatInView () {
		PlayerPrefs.SetInt("Snowflakes", 80);
		// The left tap at position 0 is refused, and one right step reaches position 1 with the
		// camera at x 10. Hat 12 costs 50 of the 80 and is worn as 11, one below its number. Back
		// at hat 11, the 30 left is too little, so its lock stays.
		Run("load Tier2", "tap 70 340", "tap 1200 340", "wait 0.5");
		Assert.Equal(1, CameraTier.playerPos);
		Assert.Equal(10, Find("Main Camera").transform.position.x);
		Run("tap 640 340");
		Assert.Null(Find("Lock12"));
		Assert.Equal(1, Pref("hat12Unlocked"));
		Assert.Equal(11, Pref("HatWorn"));
		Assert.Equal(30, Pref("Snowflakes"));
		Assert.Equal(1, Pref("hatsUnlocked"));
		Run("tap 70 340", "wait 0.5", "tap 640 340");
		Assert.NotNull(Find("Lock11"));
		Assert.Equal(30, Pref("Snowflakes"));
	}

	[Fact]
	public void HatShopPricesOwnedHatsAndTheLastHat () {
		// Price of each tier's first hat, whose number is 10 * tier - 9 in two digits: "01" for
		// tier 1, "41" for tier 5.
		int[] prices = { 25, 50, 100, 250, 250 };
		for (int tier = 1; tier <= 5; tier++) {
			string first = (10 * tier - 9).ToString("00");
			PlayerPrefs.SetInt("Snowflakes", prices[tier - 1]);
			Run("load Tier" + tier, "tap 640 340");
			Assert.Equal(0, Pref("Snowflakes"));
			Assert.Equal(1, Pref("hat" + first + "Unlocked"));
			Run("load Tier" + tier);
			Assert.Null(Find("Lock" + first));
		}
		Assert.Equal(4, Pref("hatsUnlocked"));
		// One short of hat 42's price of 250.
		PlayerPrefs.SetInt("Snowflakes", 249);
		Run("load Tier5", "tap 1200 340", "wait 0.5", "tap 640 340");
		Assert.Equal(0, Pref("hat42Unlocked"));
		PlayerPrefs.SetInt("hat10Unlocked", 1);
		Run("load Tier1");
		Assert.Null(Find("Lock10"));
		// With hat 10 owned, nine right taps reach position 9, where no right arrow is drawn, and
		// tapping the owned hat wears it as 9.
		for (int step = 0; step < 9; step++) {
			Run("tap 1200 340");
		}
		Run("wait 3");
		Assert.Equal(9, CameraTier.playerPos);
		Assert.False(Drawn("moveRight"));
		Run("tap 640 340");
		Assert.Equal(9, Pref("HatWorn"));
	}

	[Fact]
	public void Tier5UnlocksHatsForSnowmenAndHatCounts () {
		// Four unlocked snowmen free hats 47 and 48 on load. Hat 49 stays locked at 24 unlocked
		// hats and opens at 48.
		PlayerPrefs.SetInt("SnowmenUnlocked", 4);
		PlayerPrefs.SetInt("hatsUnlocked", 24);
		Run("load Tier5");
		Assert.Equal(1, Pref("hat47Unlocked"));
		Assert.Equal(1, Pref("hat48Unlocked"));
		Assert.Equal(0, Pref("hat49Unlocked"));
		Assert.Null(Find("Lock47"));
		PlayerPrefs.SetInt("hatsUnlocked", 48);
		Run("load Tier5");
		Assert.Equal(1, Pref("hat49Unlocked"));
	}

	[Fact]
	public void OptionsFlipMusicSoundAndMinimalGui () {
		// Each button flips its pref from 0 to 1 and a second tap flips music back, with the drawn
		// button name following the pref.
		Run("load Options", "tap 700 230", "wait 0.1", "tap 700 400", "wait 0.1", "tap 700 550", "wait 0.1");
		Assert.Equal(1, Pref("MusicOn"));
		Assert.Equal(1, Pref("SFXOn"));
		Assert.Equal(1, Pref("MinGUI"));
		Assert.True(Drawn("MusicButtonOffSelected"));
		Assert.True(Drawn("SFXButtonOffSelected"));
		Assert.True(Drawn("GuiOn"));
		Run("tap 700 230", "wait 0.1");
		Assert.Equal(0, Pref("MusicOn"));
		Assert.True(Drawn("MusicButtonOnSelected"));
	}

	[Fact]
	public void TheRunHonoursSoundAndMinimalGuiOptions () {
		// With SFXOn and MinGUI at 1, the run plays no clip, makes no snow sound and draws neither
		// top corner box.
		PlayerPrefs.SetInt("SFXOn", 1);
		PlayerPrefs.SetInt("MinGUI", 1);
		Run("load Game", "wait 1.2");
		Assert.True(PlayerHealth.shielded);
		Assert.DoesNotContain("PlayOneShot", log.ToString());
		Assert.Null(Find("SnowSound(Clone)"));
		Assert.False(Drawn("Box (10, 10, 200, 84)"));
		Assert.False(Drawn("Box (1070, 10, 200, 84)"));
	}

	[Fact]
	public void HighScoreShowsTheSavedScore () {
		PlayerPrefs.SetInt("HighScore", 4321);
		Run("load Highscore");
		Assert.True(Drawn("My Highscore  \n          4321"));
	}

	[Fact]
	public void StoreDisablesAdsAndStore1LaysOutTheSameButtons () {
		// The remove-ads button saves AdsDisabled, and Store1 must draw the same list. The log is
		// emptied so only the Menu load is checked for an ad.
		Run("load Store", "tap 640 570");
		Assert.Equal(1, Pref("AdsDisabled"));
		List<string> store = GUI.drawn.ToList();
		Run("load Store1");
		Assert.Equal(store, GUI.drawn);
		log.GetStringBuilder().Clear();
		Run("load Menu");
		Assert.DoesNotContain("interstitial", log.ToString());
	}

	[Fact]
	public void RatePromptUnlocksHat42ForEachAnswer () {
		// Every answer returns to Menu and unlocks hat 42, and hatsUnlocked grows by one per
		// answer even for an owned hat. Across all three answers the log holds a single OpenURL
		// line.
		string[] taps = { "270 545", "640 545", "1010 545" };
		for (int answer = 0; answer < 3; answer++) {
			Run("load RateApp", "tap " + taps[answer]);
			Assert.Equal("Menu", Application.loadedLevelName);
			Assert.Equal(1, Pref("hat42Unlocked"));
			Assert.Equal(answer + 1, Pref("hatsUnlocked"));
		}
		Assert.StartsWith("OpenURL: market://details?id=", Assert.Single(log.ToString().Split('\n'), line => line.StartsWith("OpenURL: ")));
	}
}
