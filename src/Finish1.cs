/*
 * Runs a track's finish gate. On start it lays out three screen labels, picks the score target for
 * the loaded level and records the level as reached. Once any collider enters the trigger, each
 * frame compares the saved "ScoreAll" to the target and slows the car. It then waits for a touch
 * to advance, return to level 0 or retry.
 */
using System;
using UnityEngine;

[Serializable]
public class Finish1 : MonoBehaviour
{
	public Rigidbody car;

	public GUIText Text;

	public GUIText Tap;

	public bool Finish;

	public int Target;

	public GUIText NeedText;

	public virtual void Start()
	{
		// Offsets derive from the screen size: on 1280x720, NeedText gets (1150, 675), Text (640,
		// 620) and Tap (640, 560).
		Vector2 vector = NeedText.pixelOffset;
		vector.x = Screen.width - 130;
		NeedText.pixelOffset = vector;
		Vector2 vector2 = NeedText.pixelOffset;
		vector2.y = Screen.height - 45;
		NeedText.pixelOffset = vector2;
		Vector2 vector3 = Text.pixelOffset;
		vector3.x = Screen.width / 2;
		Text.pixelOffset = vector3;
		Vector2 vector4 = Text.pixelOffset;
		vector4.y = Screen.height - 100;
		Text.pixelOffset = vector4;
		Vector2 vector5 = Tap.pixelOffset;
		vector5.x = Screen.width / 2;
		Tap.pixelOffset = vector5;
		Vector2 vector6 = Tap.pixelOffset;
		vector6.y = Screen.height - 160;
		Tap.pixelOffset = vector6;
		// The result labels start invisible and appear only once the finish is reached.
		Tap.color = Color.clear;
		Text.color = Color.clear;
		// Each level from 3 to 10 sets its own Target; for levels 11 to 14, Target keeps its
		// serialized value.
		if (Application.loadedLevel == 3)
		{
			Target = 20000;
			// The first visit to a level stores its progress number in "Tracks" and sets its flag,
			// so later visits to that level do not rewrite "Tracks".
			if (PlayerPrefs.GetInt("Track1") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 1);
				PlayerPrefs.SetInt("Track1", 1);
			}
		}
		if (Application.loadedLevel == 4)
		{
			Target = 18000;
			if (PlayerPrefs.GetInt("Track2") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 2);
				PlayerPrefs.SetInt("Track2", 1);
			}
		}
		if (Application.loadedLevel == 5)
		{
			Target = 27000;
			if (PlayerPrefs.GetInt("Track3") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 3);
				PlayerPrefs.SetInt("Track3", 1);
			}
		}
		if (Application.loadedLevel == 6)
		{
			Target = 18000;
			if (PlayerPrefs.GetInt("Track4") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 4);
				PlayerPrefs.SetInt("Track4", 1);
			}
		}
		if (Application.loadedLevel == 7)
		{
			Target = 10000;
			if (PlayerPrefs.GetInt("Gym1") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 5);
				PlayerPrefs.SetInt("Gym1", 1);
			}
		}
		if (Application.loadedLevel == 8)
		{
			Target = 20000;
			if (PlayerPrefs.GetInt("Gym2") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 6);
				PlayerPrefs.SetInt("Gym2", 1);
			}
		}
		if (Application.loadedLevel == 9)
		{
			Target = 20000;
			if (PlayerPrefs.GetInt("Gym3") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 7);
				PlayerPrefs.SetInt("Gym3", 1);
			}
		}
		if (Application.loadedLevel == 10)
		{
			Target = 45000;
			if (PlayerPrefs.GetInt("Night1") != 1)
			{
				PlayerPrefs.SetInt("Tracks", 8);
				PlayerPrefs.SetInt("Night1", 1);
			}
		}
		// The numbering skips 9 here: levels 11–14 store 10–13.
		if (Application.loadedLevel == 11 && 1 != PlayerPrefs.GetInt("Night2"))
		{
			PlayerPrefs.SetInt("Tracks", 10);
			PlayerPrefs.SetInt("Night2", 1);
		}
		if (Application.loadedLevel == 12 && 1 != PlayerPrefs.GetInt("Night3"))
		{
			PlayerPrefs.SetInt("Tracks", 11);
			PlayerPrefs.SetInt("Night3", 1);
		}
		if (Application.loadedLevel == 13 && 1 != PlayerPrefs.GetInt("Night4"))
		{
			PlayerPrefs.SetInt("Tracks", 12);
			PlayerPrefs.SetInt("Night4", 1);
		}
		if (Application.loadedLevel == 14 && 1 != PlayerPrefs.GetInt("Night5"))
		{
			PlayerPrefs.SetInt("Tracks", 13);
			PlayerPrefs.SetInt("Night5", 1);
		}
		car = GameObject.FindGameObjectWithTag("Car").rigidbody;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Any collider entering the trigger counts, and Finish is never reset, so the result
		// screen stays until a level loads.
		Finish = true;
	}

	public virtual void Update()
	{
		NeedText.text = "NEED : " + Target;
		if (Finish)
		{
			// The saved total is compared every frame; e.g. with target 20000 and ScoreAll 21000,
			// the screen shows COMPLETE.
			if (PlayerPrefs.GetInt("ScoreAll") >= Target)
			{
				car.drag = 2;
				Text.text = "COMPLETE!";
				Text.color = Color.green;
				Tap.text = "Tap to continue!";
				Tap.color = Color.black;
				Touch[] touches = Input.touches;
				for (int i = 0; i < touches.Length; i++)
				{
					Touch touch = touches[i];
					if (touch.phase == TouchPhase.Began)
					{
						// When "Tracks" is 8 (the value stored on the first visit to level 10), a
						// tap returns to level 0 instead of loading the next level.
						if (PlayerPrefs.GetInt("Tracks") == 8)
						{
							Application.LoadLevel(0);
						}
						else
						{
							Application.LoadLevel(Application.loadedLevel + 1);
						}
					}
				}
			}
			else
			{
				car.drag = 2;
				Tap.text = "Tap to continue!";
				Tap.color = Color.black;
				Text.text = "FAIL!";
				Text.color = Color.red;
				Touch[] touches2 = Input.touches;
				for (int j = 0; j < touches2.Length; j++)
				{
					Touch touch2 = touches2[j];
					if (touch2.phase == TouchPhase.Began)
					{
						Application.LoadLevel(Application.loadedLevel);
					}
				}
			}
		}
	}

	public virtual void Main()
	{
		// Main is not a Unity message, so this save happens only when Main is called directly.
		PlayerPrefs.Save();
	}
}
