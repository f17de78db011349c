/*
 * Plays the Game scene through keys, taps and waits, then reads scripts' statics, object
 * positions, the log and drawn controls. Together these check lanes, jumps, countdown, score,
 * pickups, deaths and saved results. Lane n lies at x = 2n - 3: lanes 0 to 3 sit at -3, -1, 1 and
 * 3.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The run, scene Game: lanes 0-3 with the player in 2; lane 1 has no ground, a rock (Obst) is in
/// lane 3 and the log to jump in lane 0. Two flakes, a shield (about 1 s), a 2x score (3 s) and a
/// snow magnet (5 s) come down lane 2; a step into lane 1 and back lets one pass.
/// </summary>
public class RunTests : Play {
	/// <summary>
	/// A name that no object has makes this throw.
	/// </summary>
	static Vector3 At (string name) {
		return Find(name).transform.position;
	}

	[Fact]
	public void LaneChangeMovesThePlayerAndTheCamera () {
		// Key a moves the player from lane 2 (x 1) to lane 1 (x -1) with the camera, and the tap
		// at 1000 moves it back.
		Run("load Game", "key a", "wait 0.5");
		Assert.Equal(1, PlayerMovement.playerPos);
		Assert.Equal(-1, At("Player").x, 2);
		Assert.Equal(-1, At("Main Camera").x, 2);
		Run("tap 1000 300", "wait 0.3");
		Assert.Equal(2, PlayerMovement.playerPos);
		Assert.Equal(1, At("Player").x, 2);
	}

	[Fact]
	public void LaneChangePastEitherSideIsRefused () {
		// Right presses stop at lane 3, and left presses and a left tap stop at lane 0.
		Run("load Game", "key d", "key d", "wait 0.3");
		Assert.Equal(3, PlayerMovement.playerPos);
		Run("load Game", "key a", "key a", "key a", "tap 300 300");
		Assert.Equal(0, PlayerMovement.playerPos);
	}

	[Fact]
	public void JumpLastsEightTenthsOfASecondAndPlaysTheJumpClip () {
		// The jump is on 0.1 s in and over 0.8 s later, and the tap at 640 600 starts another.
		Run("load Game", "wait 0.1", "key space", "wait 0.1");
		Assert.True(PlayerMovement.jumping);
		Assert.Equal("Jump", Find("Player").GetComponent<Animation>().playing);
		Run("wait 0.8");
		Assert.False(PlayerMovement.jumping);
		Run("tap 640 600");
		Assert.True(PlayerMovement.jumping);
	}

	[Fact]
	public void NoJumpWithoutGround () {
		// Lane 1 has no ground, so the jump key is ignored there.
		Run("load Game", "key a", "wait 0.3", "key space");
		Assert.False(PlayerMovement.jumping);
	}

	[Fact]
	public void CountdownGoesThreeTwoOneGoThenGoes () {
		// Countdown steps are drawn GUIText entries about a second apart, and they are all gone 2
		// s after GO!.
		Run("load Game");
		Assert.True(Drawn("Text 3"));
		Run("wait 1.2");
		Assert.True(Drawn("Text 2"));
		Run("wait 1");
		Assert.True(Drawn("Text 1"));
		Run("wait 1");
		Assert.True(Drawn("Text GO!"));
		Run("wait 2");
		Assert.DoesNotContain(GUI.drawn, control => control.StartsWith("Text "));
	}

	[Fact]
	public void ScoreGrowsWithTimeAndTwiceAsFastUnder2xScore () {
		// One point per second gives 2 after 2 s. The second run lets the shield pass and takes
		// the 2x pickup, so one more second adds about 2.
		Run("load Game", "wait 2");
		Assert.Equal(2, PlayerHealth.currentScore, 0);
		Assert.True(Drawn("Box (10, 27, 100, 100)            2"));
		Run("load Game", "wait 0.5", "key a", "wait 0.7", "key d", "wait 2");
		Assert.True(Drawn("scoreModifierTexture"));
		float before = PlayerHealth.currentScore;
		Run("wait 1");
		Assert.Equal(2, PlayerHealth.currentScore - before, 1);
	}

	[Fact]
	public void SnowflakesAreCollectedOnContact () {
		Run("load Game", "wait 0.6");
		Assert.Equal(2, PlayerHealth.snowflakesCollected);
		Assert.Single(Engine.objects, go => go.name == "Snowflake");
		Assert.Equal(2, Engine.objects.Count(go => go.name == "SnowSound(Clone)"));
		Assert.True(Drawn("Box (1070, 20, 100, 100)        1"));
		Assert.True(SpeedController.enviroSpeedControl > 30);
	}

	[Fact]
	public void MissedSnowflakesAreRemovedPastTheirDeathPoint () {
		Run("load Game", "key a", "wait 0.8");
		Assert.Equal(0, PlayerHealth.snowflakesCollected);
		Assert.Single(Engine.objects, go => go.name == "Snowflake");
	}

	[Fact]
	public void ShieldPickupStartsAnEffectThatEnds () {
		Run("load Game", "wait 0.6");
		Assert.InRange(Find("ShieldModel").transform.rotation.y, 0.4, 0.5);
		Run("wait 0.6");
		Assert.True(PlayerHealth.shielded);
		Assert.InRange(PlayerHealth.powerUpTimer, 7, 11);
		Assert.Contains("PlayOneShot: Shield", log.ToString());
		Assert.True(Drawn("shieldTexture"));
		Assert.NotNull(Find("ShieldBubble(Clone)"));
		Assert.Null(Find("2xScorePowerUp"));
		// Invariant culture keeps a dot as the decimal point in the command. Half a second before
		// the end, the bubble has become a pop while the shield still holds.
		Run("wait " + (PlayerHealth.powerUpTimer - 0.5f).ToString(CultureInfo.InvariantCulture));
		Assert.True(PlayerHealth.shielded);
		Assert.Null(Find("ShieldBubble(Clone)"));
		Assert.NotNull(Find("ShieldPop(Clone)"));
		Run("wait 1");
		Assert.False(PlayerHealth.shielded);
		Assert.False(Drawn("shieldTexture"));
	}

	[Fact]
	public void SnowMagnetPullsFlakesToThePlayer () {
		// Two sidesteps let the shield and 2x pass so the magnet is taken, and it then pulls a
		// flake toward the player at x 1.
		Run("load Game", "wait 0.5", "key a", "wait 0.7", "key d", "wait 1.2", "key a", "wait 0.7", "key d", "wait 2");
		Assert.True(PlayerHealth.snowMagnet);
		Assert.Contains("PlayOneShot: snowMagnetSFX", log.ToString());
		int collected = PlayerHealth.snowflakesCollected;
		Run("wait 0.5");
		Assert.InRange(At("Snowflake").x, 1, 2.5);
		Run("wait 3");
		Assert.True(PlayerHealth.snowflakesCollected > collected);
	}

	[Fact]
	public void SpecialSpawnerPutsFlakesAndPowerUpsIntoTheEmptyLanes () {
		// Across forty loads, every clone at z 600 must sit on a lane centre, and at least one
		// must be a snowflake.
		var spawned = Enumerable.Range(0, 40).SelectMany(load => {
			Run("load Game");
			return Engine.objects.Where(go => go.name.EndsWith("(Clone)") && go.transform.position.z == 600).ToList();
		}).ToList();
		Assert.Contains(spawned, go => go.name == "Snowflake(Clone)");
		Assert.All(spawned, go => Assert.Contains(go.transform.position.x, new float[] { -3, -1, 1, 3 }));
	}

	[Fact]
	public void RockEndsTheRunAndTheResultsAreSaved () {
		PlayerPrefs.SetInt("Snowflakes", 10);
		// Stepping into lane 3 at 0.6 s hits the rock. Speed drops to 0, then GameOver loads,
		// adding the round's flake to the 10 saved.
		Run("load Game", "wait 0.6", "key d", "wait 0.3");
		Assert.True(PlayerHealth.gameOver);
		Run("wait 1.5");
		Assert.Equal(0, SpeedController.enviroSpeedControl);
		Run("wait 1.5");
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal(11, Pref("Snowflakes"));
		Assert.Equal(1, Pref("lastRoundSnowflakes"));
		Assert.Equal(1, Pref("lifetimeSnowFlakes"));
		Assert.Equal(1, Pref("snowmenKilled"));
		Assert.Equal(1, Pref("lastScore"));
		Assert.Equal(1, Pref("HighScore"));
	}

	[Fact]
	public void FallLogAndDeathPointEndTheRunButAShieldSavesIt () {
		// A fall in lane 1 ends the run and removes the snowman clone. The log in lane 0 ends it
		// through a jump-collider hit, and a deathPoint of 2 ends it within a frame. A shield
		// taken at 1.2 s survives the rock.
		Run("load Game", "key a", "wait 3.2");
		Assert.True(charAnimate.fallin);
		Assert.True(PlayerHealth.gameOver);
		Assert.Equal("Fall", Find("Player").GetComponent<Animation>().playing);
		Assert.Null(Find("Snowman1(Clone)"));
		Run("load Game", "key a", "key a", "wait 0.5");
		Assert.True(JumpColliderCheck.jumphit);
		Assert.True(PlayerHealth.gameOver);
		Run("load Game");
		Script<PlayerHealth>().deathPoint = 2;
		Run("wait 0.1");
		Assert.True(PlayerHealth.gameOver);
		Run("load Game", "wait 1.2", "key d", "wait 1");
		Assert.False(PlayerHealth.gameOver);
	}

	[Fact]
	public void HighScoreIsKeptWhenNotBeaten () {
		PlayerPrefs.SetInt("HighScore", 1000);
		Run("load Game", "key d", "wait 3.5");
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal(1000, Pref("HighScore"));
		Assert.Equal(1, Pref("snowmenKilled"));
	}

	[Fact]
	public void PauseStopsTheRunAndQuitLoadsTheMenu () {
		// Pausing freezes score, speed, pickups, lane and animations until unpaused. Quit then
		// loads Menu with the loading screen on.
		Run("load Game", "wait 0.2", "tap 640 60");
		Assert.True(PauseButton.paused);
		float score = PlayerHealth.currentScore;
		float speed = SpeedController.enviroSpeedControl;
		Vector3 shield = At("ShieldPowerUp");
		Run("key a", "wait 1");
		Assert.Equal(score, PlayerHealth.currentScore);
		Assert.Equal(speed, SpeedController.enviroSpeedControl);
		Assert.Equal(shield, At("ShieldPowerUp"));
		Assert.Equal(2, PlayerMovement.playerPos);
		Assert.Equal(0, Find("Player").GetComponent<Animation>()["Run"].speed);
		Assert.Equal(0, Find("Tree").GetComponent<Animation>()["Take 001"].speed);
		Run("tap 640 60", "wait 0.1");
		Assert.False(PauseButton.paused);
		Assert.True(PlayerHealth.currentScore > score);
		Run("tap 640 60", "tap 640 340");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(LoadingScreenSharp.LoadingScreenOn);
		Run("load Game");
		Assert.True(Drawn("pausedGraphic"));
		Assert.True(Drawn("Box (10, 27, 100, 100)"));
	}

	[Fact]
	public void SelectedSnowmanWearsTheHatAndTheTutorialComesOnce () {
		// Saved snowman 3 and hat 42 give Snowman3 and Hat43 clones, with the hat parented at the
		// Head. The tutorial sign comes on the first load only.
		PlayerPrefs.SetInt("SnowmanSelected", 3);
		PlayerPrefs.SetInt("HatWorn", 42);
		Run("load Game", "wait 0.1");
		GameObject hat = Find("Hat43(Clone)");
		Assert.Same(Find("Snowman3(Clone)").transform, hat.transform.parent);
		Assert.Equal(At("Head"), hat.transform.position);
		Assert.NotNull(Find("TutorialSign(Clone)"));
		Run("load Game");
		Assert.Null(Find("TutorialSign(Clone)"));
	}

	[Fact]
	public void TrackPiecesFollowTheirBasesAndTheCleanerRemovesWhatPasses () {
		// One track piece sits at z 50 and a clone at z 200. After the dodges, the passed shield
		// is removed while 2x remains.
		Run("load Game", "wait 0.1");
		Assert.Equal(50, At("TrackPiece").z);
		Assert.Single(Engine.objects, go => go.name == "TrackPiece");
		Assert.Contains(Engine.objects, go => go.name.StartsWith("TrackPiece") && go.transform.position.z == 200);
		Run("wait 0.4", "key a", "wait 0.8", "key d", "wait 0.5");
		Assert.Null(Find("ShieldPowerUp"));
		Assert.NotNull(Find("2xScorePowerUp"));
	}
}
