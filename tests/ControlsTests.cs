/*
 * Plays the Controls scene, checking that key presses step the slider and that taps write each
 * move to the log.
 */
using UnityEngine;
using Xunit;

public class ControlsTests : Play {
	[Fact]
	public void SliderStepsBetweenItsFourTargets () {
		Run("load Controls", "key a", "wait 0.5");
		Assert.Equal(-1, Find("Slider").transform.position.x, 2);
		// From target 1 at x -1, four right presses stop at target 3, x 3, so each step moves 2
		// units and a press past the end is refused.
		Run("key d", "key d", "key d", "key d", "wait 0.5");
		Assert.Equal(3, Script<BLahBLah>().playerPos);
		Assert.Equal(3, Find("Slider").transform.position.x, 2);
	}

	[Fact]
	public void MoveButtonsAndSwipeWriteWhatTheyDid () {
		Run("load Controls", "tap 300 300", "tap 1000 300", "tap 640 600");
		string written = log.ToString();
		Assert.Contains("moved left", written);
		Assert.Contains("moved right", written);
		Assert.Contains("jumped", written);
		Assert.Contains("swiped", written);
	}
}
