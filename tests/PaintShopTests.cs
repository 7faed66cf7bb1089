/*
 * Holds three sliders in PaintShop and checks the body colour, the saved G channel and that MENU1
 * loads the same colour; the tap at 750,20 writes Tracks 20.
 */
using UnityEngine;
using Xunit;

public class PaintShopTests
{
	[Fact]
	public void HueValueAndSaturationPaintTheBodyWhichTheMenuLoads()
	{
		var play = new Play().Load("PaintShop").Run("Stationary 352 70 Stationary 50 250 Stationary 150 250", "");
		Assert.EndsWith("body 0.25 0.5 0.25", play.Screen);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("G"), 3);
		play.Run("Ended 750 20");
		Assert.Equal(20, PlayerPrefs.GetInt("Tracks"));
		play.Load("MENU1").Run("");
		Assert.EndsWith("body 0.25 0.5 0.25", play.Screen);
	}
}
