/*
 * Runs MENU1 to check the defaults written on a new game, the screens and scenes each button leads
 * to, and the options saved to PlayerPrefs and restored on the next start. It also checks that the
 * defaults of the menu and the dyno are written once, in either order.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuWritesTheNewGameDefaultsAndLeadsToTheTracksAndThePaintShop()
	{
		var play = new Play().Load("MENU1").Run("");
		// The first start writes Track1, Tracks and Stabilization 450.
		Assert.Equal((1, 1, 450f), (PlayerPrefs.GetInt("Track1"), PlayerPrefs.GetInt("Tracks"), PlayerPrefs.GetFloat("Stabilization")));
		// Each visible GUIText prints as label and colour, and the body material as r g b.
		Assert.Equal("== MENU1\nCASH: 0 white\nSTART white\nOPTIONS white\nPAINT white\nbody 0 0 0", play.Screen.ReplaceLineEndings("\n"));
		play.Run("Began 270 230");
		Assert.Equal("FREESTYLE white\nBACK white\nbody 0 0 0", play.Screen.ReplaceLineEndings("\n"));
		// The tap at 710,400 goes back from the second screen.
		play.Run("Began 710 400", "");
		Assert.Contains("START white", play.Screen);
		Assert.DoesNotContain("BACK", play.Screen);
		play.Run("Began 270 230", "Began 210 70");
		// The tap at 210,70 opens Maps (scene 1), and the tap at 750,10 opens PaintShop (scene 2).
		Assert.Equal(1, Application.loadedLevel);
		play.Load("MENU1").Run("Began 750 10");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ScreenFlagsDecideWhichOfTheOverlappingButtonsATapHits()
	{
		// On the options screen, 270,70 hits SMOKE, not FREESTYLE, because the screen flags decide
		// which of the two overlapping buttons counts.
		var play = new Play().Load("MENU1").Run("", "Began 270 70");
		Assert.Contains("SMOKE", play.Screen);
		Assert.DoesNotContain("FREESTYLE", play.Screen);
		play.Run("Began 710 400", "Began 270 230", "Began 270 70");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OptionsFlipAndSaveTheirSettingsWhichTheNextStartRestores()
	{
		var play = new Play().Load("MENU1").Run("", "Began 270 70");
		Assert.Contains("SMOKE ON white", play.Screen);
		// Three toggles and a drag to 460 set smoke off, colours and vignetting on, and
		// stabilization 445, shown as 80%.
		play.Run("Began 20 80").Step().Run("Began 20 350", "Began 20 210", "Moved 460 50");
		Assert.Contains("SMOKE OFF white", play.Screen);
		Assert.Contains("STABILIZATION     80% white", play.Screen);
		Assert.Equal((1, 1, 1, 445f), (PlayerPrefs.GetInt("SmokeMode"), PlayerPrefs.GetInt("Colors"), PlayerPrefs.GetInt("Vignetting"), PlayerPrefs.GetFloat("Stabilization")));
		play.Load("MENU1");
		var menu = Play.Find<Menu>();
		// A new load of the menu reads the saved settings back into the script.
		Assert.Equal((true, true, true, 445f), (menu.SmokeBool, menu.ColorsBool, menu.VigBool, menu.SliderPos1));
		play.Run("Began 270 70", "Began 20 80");
		Assert.Contains("SMOKE ON white", play.Screen);
		Assert.Equal(0, PlayerPrefs.GetInt("SmokeMode"));
	}

	[Fact]
	public void NewGameDefaultsOfMenuAndDynoAreWrittenOnceWhicheverSceneRunsFirst()
	{
		foreach (var order in new[] { new[] { "MENU1", "Garage" }, new[] { "Garage", "MENU1" } })
		{
			var play = new Play().Load(order[0]).Run("").Load(order[1]).Run("");
			// Whichever scene runs first, both sets of defaults end up written.
			Assert.Equal((1, 450f, 320), (PlayerPrefs.GetInt("Tracks"), PlayerPrefs.GetFloat("Stabilization"), PlayerPrefs.GetInt("rpm6000")));
		}
		var saved = new Play();
		PlayerPrefs.SetInt("NewGame", 1);
		PlayerPrefs.SetInt("NewGameDyno", 1);
		PlayerPrefs.SetInt("Tracks", 5);
		PlayerPrefs.SetInt("rpm6000", 400);
		saved.Load("MENU1").Run("").Load("Garage").Run("");
		// With both new-game flags already set, nothing is written: Stabilization stays at the
		// missing-key 0 and rpm6000 stays 400.
		Assert.Equal((5, 0f, 400), (PlayerPrefs.GetInt("Tracks"), PlayerPrefs.GetFloat("Stabilization"), PlayerPrefs.GetInt("rpm6000")));
	}
}
