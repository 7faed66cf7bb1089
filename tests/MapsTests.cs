/*
 * With two tracks unlocked, checks that their labels are white and the rest gray, and that a tap
 * alone stays on Maps while a held touch loads Track2 (scene 4).
 */
using UnityEngine;
using Xunit;

public class MapsTests
{
	[Fact]
	public void UnlockedTracksShowWhiteAndLoadWhenHeld()
	{
		var play = new Play();
		PlayerPrefs.SetInt("Tracks", 2);
		PlayerPrefs.SetInt("Track1", 1);
		PlayerPrefs.SetInt("Track2", 1);
		play.Load("Maps").Run("");
		Assert.Equal("== Maps\nTRACK1 white\nTRACK2 white\nTRACK3 gray\nTRACK4 gray\nGYM1 gray\nGYM2 gray\nGYM3 gray\nNIGHT1 gray", play.Screen.ReplaceLineEndings("\n"));
		play.Run("Stationary 330 370", "Began 20 310");
		Assert.Equal(1, Application.loadedLevel);
		play.Run("Stationary 20 310");
		Assert.Equal(4, Application.loadedLevel);
	}
}
