/*
 * A Unity level-select menu for eight maps. Start greys every label and lays the buttons and
 * labels out in three columns, measured down from the top edge of the screen. Each frame, Update
 * reads the saved "Tracks" count to turn the labels of unlocked maps white. It also loads a map's
 * scene when a stationary touch lands on that map's button and the map's own saved flag is 1.
 * Label colour and tap access come from separate keys, so a label can look unlocked while its
 * button stays inert, or the other way round.
 */
using System;
using UnityEngine;

[Serializable]
public class MAPS : MonoBehaviour
{
	/// <summary>
	/// Map buttons, placed by Start in columns at x 10, 320 and 630. All sixteen fields must be
	/// assigned in the inspector, because Start dereferences each of them.
	/// </summary>
	public GUITexture Track1;
	public GUITexture Track2;
	public GUITexture Track3;
	public GUITexture Track4;
	public GUITexture Gym1;
	public GUITexture Gym2;
	public GUITexture Gym3;
	public GUITexture Night1;
	/// <summary>
	/// Labels for the buttons above. Start places each label 5 pixels right of and 5 pixels above
	/// its button's inset corner.
	/// </summary>
	public GUIText Track1Text;
	public GUIText Track2Text;
	public GUIText Track3Text;
	public GUIText Track4Text;
	public GUIText Gym1Text;
	public GUIText Gym2Text;
	public GUIText Gym3Text;
	public GUIText Night1Text;

	/// <summary>
	/// Grey is the locked look. Update can only turn labels white, so this grey baseline must be
	/// set before the first Update.
	/// </summary>
	public virtual void  Start()
	{
		Track1Text.color = Color.gray;
		Track2Text.color = Color.gray;
		Track3Text.color = Color.gray;
		Track4Text.color = Color.gray;
		Gym1Text.color = Color.gray;
		Gym2Text.color = Color.gray;
		Gym3Text.color = Color.gray;
		Night1Text.color = Color.gray;
		int Track1X = 10;
		// Each coordinate rebuilds the whole Rect and keeps its other three components. With
		// Screen.height 480, Track1 gets y = 480 - 130 = 350.
		Track1.pixelInset = new Rect(Track1X, Track1.pixelInset.y, Track1.pixelInset.width, Track1.pixelInset.height);
		int Track1Y = (int)Screen.height - 130;
		Track1.pixelInset = new Rect(Track1.pixelInset.x, Track1Y, Track1.pixelInset.width, Track1.pixelInset.height);
		// Rows step 60 pixels down the screen: on a 480-pixel screen the tracks sit at y 350, 290,
		// 230 and 170. The positions are computed once, so a later change in screen size does not
		// move them.
		int Track2X = 10;
		Track2.pixelInset = new Rect(Track2X, Track2.pixelInset.y, Track2.pixelInset.width, Track2.pixelInset.height);
		int Track2Y = (int)Screen.height - 190;
		Track2.pixelInset = new Rect(Track2.pixelInset.x, Track2Y, Track2.pixelInset.width, Track2.pixelInset.height);
		int Track3X = 10;
		Track3.pixelInset = new Rect(Track3X, Track3.pixelInset.y, Track3.pixelInset.width, Track3.pixelInset.height);
		int Track3Y = (int)Screen.height - 250;
		Track3.pixelInset = new Rect(Track3.pixelInset.x, Track3Y, Track3.pixelInset.width, Track3.pixelInset.height);
		int Track4X = 10;
		Track4.pixelInset = new Rect(Track4X, Track4.pixelInset.y, Track4.pixelInset.width, Track4.pixelInset.height);
		int Track4Y = (int)Screen.height - 310;
		Track4.pixelInset = new Rect(Track4.pixelInset.x, Track4Y, Track4.pixelInset.width, Track4.pixelInset.height);
		// The gym column at x 320 reuses the first three track rows.
		int Gym1X = 320;
		Gym1.pixelInset = new Rect(Gym1X, Gym1.pixelInset.y, Gym1.pixelInset.width, Gym1.pixelInset.height);
		int Gym1Y = (int)Screen.height - 130;
		Gym1.pixelInset = new Rect(Gym1.pixelInset.x, Gym1Y, Gym1.pixelInset.width, Gym1.pixelInset.height);
		int Gym2X = 320;
		Gym2.pixelInset = new Rect(Gym2X, Gym2.pixelInset.y, Gym2.pixelInset.width, Gym2.pixelInset.height);
		int Gym2Y = (int)Screen.height - 190;
		Gym2.pixelInset = new Rect(Gym2.pixelInset.x, Gym2Y, Gym2.pixelInset.width, Gym2.pixelInset.height);
		int Gym3X = 320;
		Gym3.pixelInset = new Rect(Gym3X, Gym3.pixelInset.y, Gym3.pixelInset.width, Gym3.pixelInset.height);
		int Gym3Y = (int)Screen.height - 250;
		Gym3.pixelInset = new Rect(Gym3.pixelInset.x, Gym3Y, Gym3.pixelInset.width, Gym3.pixelInset.height);
		// Night1 sits alone in the top row of a third column at x 630.
		int Night1X = 630;
		Night1.pixelInset = new Rect(Night1X, Night1.pixelInset.y, Night1.pixelInset.width, Night1.pixelInset.height);
		int Night1Y = (int)Screen.height - 130;
		Night1.pixelInset = new Rect(Night1.pixelInset.x, Night1Y, Night1.pixelInset.width, Night1.pixelInset.height);
		// With Screen.height 480, Track1Text lands at (15, 355), which is Track1's corner (10,
		// 350) shifted by 5 in each axis.
		int Track1TextX = 15;
		Track1Text.pixelOffset = new Vector2(Track1TextX, Track1Text.pixelOffset.y);
		int Track1TextY = (int)Screen.height - 125;
		Track1Text.pixelOffset = new Vector2(Track1Text.pixelOffset.x, Track1TextY);
		int Track2TextX = 15;
		Track2Text.pixelOffset = new Vector2(Track2TextX, Track2Text.pixelOffset.y);
		int Track2TextY = (int)Screen.height - 185;
		Track2Text.pixelOffset = new Vector2(Track2Text.pixelOffset.x, Track2TextY);
		int Track3TextX = 15;
		Track3Text.pixelOffset = new Vector2(Track3TextX, Track3Text.pixelOffset.y);
		int Track3TextY = (int)Screen.height - 245;
		Track3Text.pixelOffset = new Vector2(Track3Text.pixelOffset.x, Track3TextY);
		int Track4TextX = 15;
		Track4Text.pixelOffset = new Vector2(Track4TextX, Track4Text.pixelOffset.y);
		int Track4TextY = (int)Screen.height - 305;
		Track4Text.pixelOffset = new Vector2(Track4Text.pixelOffset.x, Track4TextY);
		int Gym1TextX = 325;
		Gym1Text.pixelOffset = new Vector2(Gym1TextX, Gym1Text.pixelOffset.y);
		int Gym1TextY = (int)Screen.height - 125;
		Gym1Text.pixelOffset = new Vector2(Gym1Text.pixelOffset.x, Gym1TextY);
		int Gym2TextX = 325;
		Gym2Text.pixelOffset = new Vector2(Gym2TextX, Gym2Text.pixelOffset.y);
		int Gym2TextY = (int)Screen.height - 185;
		Gym2Text.pixelOffset = new Vector2(Gym2Text.pixelOffset.x, Gym2TextY);
		int Gym3TextX = 325;
		Gym3Text.pixelOffset = new Vector2(Gym3TextX, Gym3Text.pixelOffset.y);
		int Gym3TextY = (int)Screen.height - 245;
		Gym3Text.pixelOffset = new Vector2(Gym3Text.pixelOffset.x, Gym3TextY);
		int Night1TextX = 635;
		Night1Text.pixelOffset = new Vector2(Night1TextX, Night1Text.pixelOffset.y);
		int Night1TextY = (int)Screen.height - 125;
		Night1Text.pixelOffset = new Vector2(Night1Text.pixelOffset.x, Night1TextY);
	}
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key. With no saved progress, no label turns white
	/// and no button responds.
	/// </summary>
	public virtual void  Update()
	{
		// "Tracks" is a cumulative count: a value of n whitens the first n labels in the order
		// Track1–4, Gym1–3, Night1. For example, 6 whitens Track1–4, Gym1 and Gym2. A value
		// outside 1–8 matches no branch and leaves the colours as they are. Nothing here sets a
		// label back to grey.
		if (PlayerPrefs.GetInt("Tracks") == 1)
			Track1Text.color = Color.white;
		if (PlayerPrefs.GetInt("Tracks") == 2) {
			Track1Text.color = Color.white;
			Track2Text.color = Color.white;
		}
		if (PlayerPrefs.GetInt("Tracks") == 3) {
			Track1Text.color = Color.white;
			Track2Text.color = Color.white;
			Track3Text.color = Color.white;
		}
		if (PlayerPrefs.GetInt("Tracks") == 4) {
			Track1Text.color = Color.white;
			Track2Text.color = Color.white;
			Track3Text.color = Color.white;
			Track4Text.color = Color.white;
		}
		if (PlayerPrefs.GetInt("Tracks") == 5) {
			Track1Text.color = Color.white;
			Track2Text.color = Color.white;
			Track3Text.color = Color.white;
			Track4Text.color = Color.white;
			Gym1Text.color = Color.white;
		}
		if (PlayerPrefs.GetInt("Tracks") == 6) {
			Track1Text.color = Color.white;
			Track2Text.color = Color.white;
			Track3Text.color = Color.white;
			Track4Text.color = Color.white;
			Gym1Text.color = Color.white;
			Gym2Text.color = Color.white;
		}
		if (PlayerPrefs.GetInt("Tracks") == 7) {
			Track1Text.color = Color.white;
			Track2Text.color = Color.white;
			Track3Text.color = Color.white;
			Track4Text.color = Color.white;
			Gym1Text.color = Color.white;
			Gym2Text.color = Color.white;
			Gym3Text.color = Color.white;
		}
		if (PlayerPrefs.GetInt("Tracks") == 8) {
			Track1Text.color = Color.white;
			Track2Text.color = Color.white;
			Track3Text.color = Color.white;
			Track4Text.color = Color.white;
			Gym1Text.color = Color.white;
			Gym2Text.color = Color.white;
			Gym3Text.color = Color.white;
			Night1Text.color = Color.white;
		}

		// Each map's button is enabled only when its own key equals exactly 1, regardless of
		// "Tracks". Only Stationary touches count, so a finger that moves or lifts before resting
		// for a frame on the button triggers nothing.
		if (PlayerPrefs.GetInt("Track1") == 1) {
			// The loop runs over every current touch, and HitTest compares each touch's screen
			// position with the button's placed inset.
			foreach ( Touch touch in Input.touches ) 
				if ( touch.phase == TouchPhase.Stationary  &&  Track1.HitTest( touch.position ) )
					Application.LoadLevel("Track1");
		}		
		if (PlayerPrefs.GetInt("Track2") == 1) {
			foreach ( Touch touch in Input.touches ) 
				if ( touch.phase == TouchPhase.Stationary  &&  Track2.HitTest( touch.position ) )
					Application.LoadLevel("Track2");
		}		
		if (PlayerPrefs.GetInt("Track3") == 1) {
			foreach ( Touch touch in Input.touches ) 
				if ( touch.phase == TouchPhase.Stationary  &&  Track3.HitTest( touch.position ) )
					Application.LoadLevel("Track3");
		}		
		if (PlayerPrefs.GetInt("Track4") == 1) {
			foreach ( Touch touch in Input.touches ) 
				if ( touch.phase == TouchPhase.Stationary  &&  Track4.HitTest( touch.position ) )
					Application.LoadLevel("Track4");
		}		
		if (PlayerPrefs.GetInt("Gym1") == 1) {
			foreach ( Touch touch in Input.touches ) 
				if ( touch.phase == TouchPhase.Stationary  &&  Gym1.HitTest( touch.position ) )
					Application.LoadLevel("Gym1");
		}
		if (PlayerPrefs.GetInt("Gym2") == 1) {
			foreach ( Touch touch in Input.touches ) 
						if ( touch.phase == TouchPhase.Stationary  &&  Gym2.HitTest( touch.position ) )
								Application.LoadLevel("Gym2");
		}
		if (PlayerPrefs.GetInt("Gym3") == 1) {
			foreach ( Touch touch in Input.touches ) 
				if ( touch.phase == TouchPhase.Stationary  &&  Gym3.HitTest( touch.position ) )
					Application.LoadLevel("Gym3");
		}
		// Night1 is last in both orders: its label whitens only at a "Tracks" value of 8, and its
		// button needs its own "Night1" flag.
		if (PlayerPrefs.GetInt("Night1") == 1) {
			foreach ( Touch touch in Input.touches ) 
						if ( touch.phase == TouchPhase.Stationary  &&  Night1.HitTest( touch.position ) )
								Application.LoadLevel("Night1");
		}
	}
}
