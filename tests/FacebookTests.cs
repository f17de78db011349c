/*
 * Drives the share and login buttons by taps and reads the results from Facebook's login state,
 * the photo folder, saved prefs, the log and the share script's last response.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Facebook;
using UnityEngine;
using Xunit;

public class FacebookTests : Play {
	/// <summary>
	/// Reads the private lastResponse of the first live FacebookScreenshot through reflection.
	/// </summary>
	static string LastResponse () {
		return (string) typeof(FacebookScreenshot).GetField("lastResponse", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Script<FacebookScreenshot>());
	}

	[Fact]
	public void ShareLogsInThenUploadsAScreenshot () {
		// The tap at 1200 670 leaves the player logged out. The share button at 1200 620 logs in
		// on its first tap. Its second tap unlocks hat 43 and saves one photo that starts with the
		// PNG signature.
		Run("load GameOver", "tap 1200 670");
		Assert.False(FB.IsLoggedIn);
		Run("tap 1200 620");
		Assert.True(FB.IsLoggedIn);
		Assert.Equal(0, Pref("hat43Unlocked"));
		Run("tap 1200 620");
		Assert.Equal(1, Pref("hat43Unlocked"));
		Assert.NotNull(Find("CameraFlash(Clone)"));
		byte[] png = File.ReadAllBytes(Directory.GetFiles(photos, "*.png").Single());
		Assert.Equal(new byte[] { 0x89, (byte) 'P', (byte) 'N', (byte) 'G' }, png.Take(4));
		Assert.StartsWith("Success Response:", LastResponse());
		Assert.Contains("sweet hat", LastResponse());
		Run("load Highscore", "tap 1200 620");
		Assert.Contains("crazy Highscore", LastResponse());
	}

	[Fact]
	public void FacebookButtonsLogInAndOut () {
		Run("load Facebook", "tap 360 270");
		Assert.True(FB.IsLoggedIn);
		// Logged in, sharing saves exactly one photo. Logged out, the same tap logs in and answers
		// with the login message.
		Run("tap 1200 620");
		Assert.Single(Directory.GetFiles(photos, "*.png"));
		Run("tap 920 270");
		Assert.False(FB.IsLoggedIn);
		Run("tap 1200 620");
		Assert.True(FB.IsLoggedIn);
		Assert.Equal("Login was successful!", LastResponse());
	}

	[Fact]
	public void LevelEventCountsUpAndResolutionFallsBack () {
		Run("load Highscore");
		FacebookScreenshot share = Script<FacebookScreenshot>();
		// Each call logs the next count, 1 then 2, and PlayerLevel then reads 3. Unparsable width,
		// height and top fall back to 800x600 and Top 0.
		share.CallAppEventLogEvent();
		share.CallAppEventLogEvent();
		Assert.Contains("LogEvent: fb_mobile_level_achieved 1 ", log.ToString());
		Assert.Contains("LogEvent: fb_mobile_level_achieved 2 ", log.ToString());
		Assert.Equal(3, share.PlayerLevel);
		share.Width = "abc";
		share.Height = "";
		share.Top = "x";
		share.CallCanvasSetResolution();
		Assert.Contains("SetResolution: 800x600 Top 0, CenterHorizontal", log.ToString());
	}

	[Fact]
	public void ResolutionLayoutFollowsTheCentreFlags () {
		Run("load Highscore");
		FacebookScreenshot share = Script<FacebookScreenshot>();
		share.Width = "640";
		share.Height = "480";
		// Vertical centring takes the place of Top 10, and with horizontal centring off, Left 10
		// takes its place.
		share.CenterVertical = true;
		share.CallCanvasSetResolution();
		share.CenterHorizontal = false;
		share.CallCanvasSetResolution();
		share.CenterVertical = false;
		share.CallCanvasSetResolution();
		string written = log.ToString();
		Assert.Contains("640x480 CenterVertical, CenterHorizontal", written);
		Assert.Contains("640x480 CenterVertical, Left 10", written);
		Assert.Contains("640x480 Top 10, Left 10", written);
	}
}
