/*
 * Runs the Garage scene with Money and Torque set beforehand. It checks that the install button
 * buys one stage a tap, only with enough cash, and what it writes to the save. It also checks what
 * the dyno lines and labels show.
 */
using UnityEngine;
using Xunit;

public class GarageTests
{
	[Fact]
	public void InstallBuysTheStageOnOfferOnlyWithEnoughCash()
	{
		var play = new Play();
		PlayerPrefs.SetInt("Money", 1000);
		play.Load("Garage").Run("Began 20 320");
		Assert.Contains("INSTALL white\n1400$ white\nSTAGE 1 white\nCASH: 1000 white", play.Screen.ReplaceLineEndings("\n"));
		play.Run("Ended 770 5");
		// 1000 is below the 1400 price, so neither the stage nor Money changes.
		Assert.Equal((0, 1000), (PlayerPrefs.GetInt("BlockStage"), PlayerPrefs.GetInt("Money")));
		PlayerPrefs.SetInt("Money", 1500);
		play.Run("Ended 770 5");
		// With 1500 the purchase leaves 100 and writes Torque and the rpm table.
		Assert.Equal((1, 100, 15), (PlayerPrefs.GetInt("BlockStage"), PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Torque")));
		Assert.Equal((105, 275, 205), (PlayerPrefs.GetInt("rpm1000"), PlayerPrefs.GetInt("rpm4000"), PlayerPrefs.GetInt("rpm9000")));
		play.Run("Began 280 220");
		// The tap at 280,220 brings up a different offer priced 180$.
		Assert.Contains("180$ white\nSTAGE 1 white", play.Screen.ReplaceLineEndings("\n"));
	}

	[Fact]
	public void EachTapBuysOneStageInOrderUpToMax()
	{
		var play = new Play();
		PlayerPrefs.SetInt("Money", 10000);
		// 10000 - 1400 = 8600 after the first stage.
		play.Load("Garage").Run("Began 20 320", "Ended 770 5").Step();
		Assert.Equal((1, 8600), (PlayerPrefs.GetInt("BlockStage"), PlayerPrefs.GetInt("Money")));
		play.Run("Ended 770 5", "Ended 770 5", "Ended 770 5", "");
		// Stages 2 and 3 cost 4600 together, and stage 3 is the last; the extra tap buys nothing.
		Assert.Equal((3, 4000, 101), (PlayerPrefs.GetInt("BlockStage"), PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Torque")));
		Assert.StartsWith("MAX white\nSTAGE 3 white\nCASH: 4000 white\n401 hp white", play.Screen.ReplaceLineEndings("\n"));
	}

	[Fact]
	public void DynoDrawsTheSavedTableAndShowsTheUpgradeOnOffer()
	{
		var play = new Play().Load("Garage").Run("");
		// Each line prints the y of its ten points; the first point is 0.
		Assert.Contains("300 hp white\nline 0 0.099 0.099 0.106 0.109 0.113 0.114 0.113 0.111 0.106\nline 0 0.083 0.083 0.089 0.092 0.095 0.096 0.095 0.094 0.089", play.Screen.ReplaceLineEndings("\n"));
		PlayerPrefs.SetInt("Torque", 100);
		play.Run("Began 20 320", "");
		Assert.Contains("400 hp +15 green\nline 0 0.132 0.132 0.141 0.145 0.15 0.152", play.Screen.ReplaceLineEndings("\n"));
	}
}
