/*
 * Lays out a paint-shop screen of GUITexture controls relative to the screen, then each frame
 * turns stationary touches on three controls into hue, value and saturation numbers. It eases
 * slider knobs toward the touched spots and rebuilds the shared BodyColor material from those
 * numbers. Start must run before Update: it fixes the control insets that the touch conversions
 * subtract and seeds the knob targets. Ending a touch on Cheat1 sets the Tracks preference to 20.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Body colour is rebuilt from H, S and V every frame and saved to PlayerPrefs; touches only
/// count while a finger rests still on a control.
/// </summary>
[Serializable]
public class PaintShop : MonoBehaviour
{
	public GUITexture Slider;
	public GUITexture Cheat1;
	public GUITexture Paint;
	public Material BodyColor;
	public float H;
	public float S = 1;
	public float V = 1;
	public float TouchPosX;
	public float TouchPosY1;
	public float TouchPosY2;
	public GUITexture Value;
	public GUITexture Saturation;
	public GUITexture ValueSlider;
	public GUITexture SaturationSlider;

	public void Start()
	{
		// Paint's left edge goes 240 pixels left of screen centre, using integer division; on a
		// 1280-pixel-wide screen that is x = 400.
		var X = Screen.width/2 - 240;
		var paintInset = Paint.pixelInset;
		paintInset.x = X;
		Paint.pixelInset = paintInset;
		float Y = 50;
		var paintInsetY = Paint.pixelInset;
		paintInsetY.y = Y;
		Paint.pixelInset = paintInsetY;
		// Cheat1 sits 60 pixels in from the right edge and 10 up from the bottom.
		var X1 = Screen.width - 60;
		var cheatInset = Cheat1.pixelInset;
		cheatInset.x = X1;
		Cheat1.pixelInset = cheatInset;
		float Y1 = 10;
		var cheatInsetY = Cheat1.pixelInset;
		cheatInsetY.y = Y1;
		Cheat1.pixelInset = cheatInsetY;
		// Paint's y is already 50 here, so Slider's y becomes 40, just below Paint.
		var Y2 = Paint.pixelInset.y - 10;
		var sliderInset = Slider.pixelInset;
		sliderInset.y = Y2;
		Slider.pixelInset = sliderInset;
		var X2 = 30;
		var valueInset = Value.pixelInset;
		valueInset.x = X2;
		Value.pixelInset = valueInset;
		float Y3 = 100;
		var valueInsetY = Value.pixelInset;
		valueInsetY.y = Y3;
		Value.pixelInset = valueInsetY;
		float X3 = 130;
		var saturationInset = Saturation.pixelInset;
		saturationInset.x = X3;
		Saturation.pixelInset = saturationInset;
		float Y4 = 100;
		var saturationInsetY = Saturation.pixelInset;
		saturationInsetY.y = Y4;
		Saturation.pixelInset = saturationInsetY;
		// Each knob starts 12 pixels left of its control.
		var X4 = Value.pixelInset.x - 12;
		var valueSliderInset = ValueSlider.pixelInset;
		valueSliderInset.x = X4;
		ValueSlider.pixelInset = valueSliderInset;
		var X5 = Saturation.pixelInset.x - 12;
		var saturationSliderInset = SaturationSlider.pixelInset;
		saturationSliderInset.x = X5;
		SaturationSlider.pixelInset = saturationSliderInset;
		// These override inspector values; the knob targets follow from them, so with both
		// controls at y = 100, TouchPosY1 = 100 + 0.5 * 300 = 250 and TouchPosY2 = 400.
		V = 0.5f;
		S = 1;
		TouchPosX = Paint.pixelInset.x;
		TouchPosY1 = Value.pixelInset.y + V * 300;
		TouchPosY2 = Saturation.pixelInset.y + S * 300;
	}

	public void Update()
	{
		// Saves the colour from the previous frame, before this frame rebuilds it.
		PlayerPrefs.SetFloat("R", BodyColor.color.r);
		PlayerPrefs.SetFloat("G", BodyColor.color.g);
		PlayerPrefs.SetFloat("B", BodyColor.color.b);
		// This save also writes the Tracks value set on the previous frame.
		PlayerPrefs.Save();
		// The tint halves the previous frame's channels, since the colour is rebuilt only further
		// down.
		Saturation.color = new Color(BodyColor.color.r/2, BodyColor.color.g/2, BodyColor.color.b/2, 0.5f);
		foreach (var i in Input.touches)
		{
			if (i.phase == TouchPhase.Stationary && Paint.HitTest(i.position))
			{
				// Hue runs at 1.6 pixels per degree, so a touch 160 pixels into Paint gives H =
				// 100.
				H = (i.position.x - Paint.pixelInset.x)/1.6f;
				TouchPosX = i.position.x;
			}
			if (i.phase == TouchPhase.Stationary && Value.HitTest(i.position))
			{
				// A touch at y = 250 with the control at y = 100 gives V = 0.5.
				V = (i.position.y - Value.pixelInset.y)/300;
				TouchPosY1 = i.position.y;
			}
			if (i.phase == TouchPhase.Stationary && Saturation.HitTest(i.position))
			{
				S = (i.position.y - Saturation.pixelInset.y) / 300;
				TouchPosY2 = i.position.y;
			}
			// Unlike the other controls, this one reacts when the touch lifts.
			if (i.phase == TouchPhase.Ended && Cheat1.HitTest(i.position)) PlayerPrefs.SetInt("Tracks", 20);
		}
		var sliderInset = Slider.pixelInset;
		// Each frame moves the knob a tenth of its remaining distance.
		sliderInset.x = Mathf.Lerp(Slider.pixelInset.x, TouchPosX - 30, 0.1f);
		Slider.pixelInset = sliderInset;
		var valueSliderInset = ValueSlider.pixelInset;
		valueSliderInset.y = Mathf.Lerp(ValueSlider.pixelInset.y, TouchPosY1 - 25, 0.1f);
		ValueSlider.pixelInset = valueSliderInset;
		var saturationSliderInset = SaturationSlider.pixelInset;
		saturationSliderInset.y = Mathf.Lerp(SaturationSlider.pixelInset.y, TouchPosY2 - 25, 0.1f);
		SaturationSlider.pixelInset = saturationSliderInset;
		// Each 60-degree sector ramps one channel; H = 90 gives (1 - 30/60, 1, 0) = (0.5, 1, 0).
		// If H is outside 0 to 360, no branch runs and the steps below act on the colour left from
		// the previous frame.
		if (H >= 0 && H <= 60) BodyColor.color = new Color(1f, H/60, 0f);
		if (H > 60 && H <= 120) BodyColor.color = new Color(1 - (H - 60)/60, 1f, 0f);
		if (H > 120 && H <= 180) BodyColor.color = new Color(0f, 1f, (H - 120)/60);
		if (H > 180 && H <= 240) BodyColor.color = new Color(0f, 1 - (H - 180)/60, 1f);
		if (H > 240 && H <= 300) BodyColor.color = new Color((H - 240)/60, 0f, 1f);
		if (H > 300 && H <= 360) BodyColor.color = new Color(1f, 0f, 1 - (H - 300)/60);
		// Scaling by V darkens: (0.5, 1, 0) at V = 0.5 becomes (0.25, 0.5, 0).
		var valueColorR = BodyColor.color;
		valueColorR.r = BodyColor.color.r * V;
		BodyColor.color = valueColorR;
		var valueColorG = BodyColor.color;
		valueColorG.g = BodyColor.color.g * V;
		BodyColor.color = valueColorG;
		var valueColorB = BodyColor.color;
		valueColorB.b = BodyColor.color.b * V;
		BodyColor.color = valueColorB;
		// Each channel moves toward V by 1 - S, so S = 0 gives grey at level V and S = 1 leaves
		// the colour unchanged; r = 0.25, V = 0.5, S = 0.5 gives 0.375.
		var saturationColorR = BodyColor.color;
		saturationColorR.r = BodyColor.color.r + (V - BodyColor.color.r)*(1 - S);
		BodyColor.color = saturationColorR;
		var saturationColorG = BodyColor.color;
		saturationColorG.g = BodyColor.color.g + (V - BodyColor.color.g)*(1 - S);
		BodyColor.color = saturationColorG;
		var saturationColorB = BodyColor.color;
		saturationColorB.b = BodyColor.color.b + (V - BodyColor.color.b)*(1 - S);
		BodyColor.color = saturationColorB;
	}
}
