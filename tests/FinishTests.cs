/*
 * Loads each track scene and checks its Finish1 target, the unlock count and the per-track flag
 * written on the first visit. It then checks where a tap after the finish leads when the target is
 * reached and when it is missed.
 */
using UnityEngine;
using Xunit;

public class FinishTests
{
	[Fact]
	public void EachTrackSetsItsTargetAndUnlocksItselfOnTheFirstVisit()
	{
		var play = new Play();
		// Night1 unlocks 8 but Night2 unlocks 10. Night2 to Night5 have target 0.
		var tracks = new[] { ("Track1", 20000, 1), ("Track2", 18000, 2), ("Track3", 27000, 3), ("Track4", 18000, 4), ("Gym1", 10000, 5), ("Gym2", 20000, 6), ("Gym3", 20000, 7), ("Night1", 45000, 8), ("Night2", 0, 10), ("Night3", 0, 11), ("Night4", 0, 12), ("Night5", 0, 13) };
		foreach (var (track, target, unlocked) in tracks)
		{
			play.Load(track);
			Assert.Equal((target, unlocked, 1), (Play.Find<Finish1>().Target, PlayerPrefs.GetInt("Tracks"), PlayerPrefs.GetInt(track)));
		}
		play.Load("Track3");
		// A revisit does not lower the count of unlocked tracks.
		Assert.Equal(13, PlayerPrefs.GetInt("Tracks"));
	}

	[Fact]
	public void TheFinishPassesOnTheTargetAndATapGoesOnRetriesOrReturnsToTheMenu()
	{
		var play = new Play().Load("Track1");
		Play.Find<WRX>().ScoreAll = 20000;
		// The finish command sends OnTriggerEnter for one frame; a score of 20000 equals the
		// Track1 target.
		play.Run("finish");
		Assert.Contains("COMPLETE! green\nTap to continue! black", play.Screen.ReplaceLineEndings("\n"));
		play.Run("Began 400 240");
		// Scene 4 is Track2, the next track.
		Assert.Equal(4, Application.loadedLevel);
		play.Run("finish");
		Assert.Contains("FAIL! red\nTap to continue! black", play.Screen.ReplaceLineEndings("\n"));
		// The fresh Track2 car has not scored, so it fails, and the tap reloads Track2.
		play.Run("Began 400 240");
		Assert.Equal(4, Application.loadedLevel);
		play.Load("Night1");
		Play.Find<WRX>().ScoreAll = 45000;
		play.Run("finish", "Began 400 240");
		// Passing Night1 leads back to scene 0, MENU1.
		Assert.Equal(0, Application.loadedLevel);
	}
}
