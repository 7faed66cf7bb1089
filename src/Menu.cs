/*
 * Runs a touch-driven start menu with three screens: main, track selection and options. Screen
 * state lives in three bool flags; each screen shows or hides every GUIText and GUITexture by
 * setting its transform x to 0 (inside the 0-to-1 viewport) or 100 (far off-screen). Start seeds
 * first-run preferences, restores the body color and option toggles, and places elements in pixels
 * relative to Screen size. Update then runs the screen blocks in a fixed order: main, track, main
 * again, track again, options. Each block reads taps on its buttons, changes flags and eases the
 * camera toward that screen's viewpoint. Option changes are written back to PlayerPrefs, and PAINT
 * and FREESTYLE leave through Application.LoadLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
	/// <summary>
	/// Shared body material; Start overwrites its red, green and blue from the R, G and B
	/// preferences and leaves alpha alone.
	/// </summary>
	public Material BodyColor;

	public GUIText CashText;

	public GUIText START;

	public GUIText OPTIONS;

	public GUIText FREESTYLE;

	public GUIText BACK;

	public GUIText COLORS;

	public GUIText VIGNETTING;

	public GUIText SMOKE;

	public GUIText PAINT;

	public Transform CamCentre;

	public GUIText StabText;

	public GUITexture StabBar;

	public GUITexture StabSlider;

	/// <summary>
	/// Target pixel x for the stabilization knob. It is loaded from the Stabilization preference,
	/// changed by dragging on the bar, and the knob's inset eases toward it.
	/// </summary>
	public float SliderPos1;

	/// <summary>
	/// SmokeBool, ColorsBool and VigBool mirror the SmokeMode, Colors and Vignetting preferences;
	/// true stands for a stored 1.
	/// </summary>
	public bool SmokeBool;

	public bool ColorsBool;

	public bool VigBool;

	/// <summary>
	/// Screen flags. Start sets MainBool; taps on START, OPTIONS and BACK move between the three
	/// screens.
	/// </summary>
	private bool Maps;

	private bool OptionsBool;

	private bool MainBool;

	/// <summary>
	/// Runs once before the first Update. Preferences must be loaded here because Update
	/// writes SmokeMode, Colors and Vignetting back from the bools every options frame.
	/// </summary>
	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so only the first launch enters here. Setting
		// NewGame to 1 keeps it from running again. The default stabilization of 450 shows as (450
		// - 100 + 15) / 4.5 = 81.1, printed "81%".
		if (PlayerPrefs.GetInt("NewGame") == 0)
		{
			PlayerPrefs.SetInt("Track1", 1);
			PlayerPrefs.SetInt("Tracks", 1);
			PlayerPrefs.SetInt("NewGame", 1);
			PlayerPrefs.SetFloat("Stabilization", 450);
		}
		// Material.color returns a struct copy, so each channel is changed on a local and written
		// back. Missing R, G or B keys read as 0, so an unpainted body starts black.
		Color color = this.BodyColor.color;
		color.r = PlayerPrefs.GetFloat("R");
		this.BodyColor.color = color;
		Color color1 = this.BodyColor.color;
		color1.g = PlayerPrefs.GetFloat("G");
		this.BodyColor.color = color1;
		Color color2 = this.BodyColor.color;
		color2.b = PlayerPrefs.GetFloat("B");
		this.BodyColor.color = color2;
		this.MainBool = true;
		// A stored value other than 0 or 1 leaves the bool at its serialized value.
		if (PlayerPrefs.GetInt("SmokeMode") == 0)
		{
			this.SmokeBool = false;
		}
		if (PlayerPrefs.GetInt("SmokeMode") == 1)
		{
			this.SmokeBool = true;
		}
		if (PlayerPrefs.GetInt("Colors") == 0)
		{
			this.ColorsBool = false;
		}
		if (PlayerPrefs.GetInt("Colors") == 1)
		{
			this.ColorsBool = true;
		}
		if (PlayerPrefs.GetInt("Vignetting") == 0)
		{
			this.VigBool = false;
		}
		if (PlayerPrefs.GetInt("Vignetting") == 1)
		{
			this.VigBool = true;
		}
		// Y offsets count from the screen height so labels hug the top edge. For example, on a
		// 720-pixel screen CashText sits at y 620 and BACK at y 645.
		Vector2 vector2 = this.CashText.pixelOffset;
		vector2.x = 10;
		this.CashText.pixelOffset = vector2;
		Vector2 vector21 = this.CashText.pixelOffset;
		vector21.y = Screen.height - 100;
		this.CashText.pixelOffset = vector21;
		Vector2 vector22 = this.BACK.pixelOffset;
		vector22.x = Screen.width - 100;
		this.BACK.pixelOffset = vector22;
		Vector2 vector23 = this.BACK.pixelOffset;
		vector23.y = Screen.height - 75;
		this.BACK.pixelOffset = vector23;
		Vector2 vector24 = this.StabText.pixelOffset;
		vector24.x = 230;
		this.StabText.pixelOffset = vector24;
		Vector2 vector25 = this.StabText.pixelOffset;
		vector25.y = 60;
		this.StabText.pixelOffset = vector25;
		// The bar's inset x of 100 is also the zero point of the percentage formula in
		// Update. Moving the bar requires changing that formula too.
		Rect rect = this.StabBar.pixelInset;
		rect.x = 100;
		this.StabBar.pixelInset = rect;
		Rect rect1 = this.StabBar.pixelInset;
		rect1.y = 30;
		this.StabBar.pixelInset = rect1;
		Rect rect2 = this.StabSlider.pixelInset;
		rect2.x = 105;
		this.StabSlider.pixelInset = rect2;
		Rect rect3 = this.StabSlider.pixelInset;
		rect3.y = 25;
		this.StabSlider.pixelInset = rect3;
		// PAINT is anchored 60 pixels in from the right edge, near the bottom.
		Vector2 vector26 = this.PAINT.pixelOffset;
		vector26.x = Screen.width - 60;
		this.PAINT.pixelOffset = vector26;
		Vector2 vector27 = this.PAINT.pixelOffset;
		vector27.y = 25;
		this.PAINT.pixelOffset = vector27;
		// START and OPTIONS share x 260, with OPTIONS 160 pixels below START. FREESTYLE uses the
		// same y as OPTIONS but appears on a different screen.
		Vector2 vector28 = this.START.pixelOffset;
		vector28.x = 260;
		this.START.pixelOffset = vector28;
		Vector2 vector29 = this.START.pixelOffset;
		vector29.y = Screen.height / 2;
		this.START.pixelOffset = vector29;
		Vector2 vector210 = this.OPTIONS.pixelOffset;
		vector210.x = 260;
		this.OPTIONS.pixelOffset = vector210;
		Vector2 vector211 = this.OPTIONS.pixelOffset;
		vector211.y = Screen.height / 2 - 160;
		this.OPTIONS.pixelOffset = vector211;
		Vector2 vector212 = this.FREESTYLE.pixelOffset;
		vector212.x = 200;
		this.FREESTYLE.pixelOffset = vector212;
		Vector2 vector213 = this.FREESTYLE.pixelOffset;
		vector213.y = Screen.height / 2 - 160;
		this.FREESTYLE.pixelOffset = vector213;
		// The three option toggles stack down the left side at 120, 260 and 390 pixels below the
		// top.
		Vector2 vector214 = this.COLORS.pixelOffset;
		vector214.x = 10;
		this.COLORS.pixelOffset = vector214;
		Vector2 vector215 = this.COLORS.pixelOffset;
		vector215.y = Screen.height - 120;
		this.COLORS.pixelOffset = vector215;
		Vector2 vector216 = this.VIGNETTING.pixelOffset;
		vector216.x = 10;
		this.VIGNETTING.pixelOffset = vector216;
		Vector2 vector217 = this.VIGNETTING.pixelOffset;
		vector217.y = Screen.height - 260;
		this.VIGNETTING.pixelOffset = vector217;
		Vector2 vector218 = this.SMOKE.pixelOffset;
		vector218.x = 10;
		this.SMOKE.pixelOffset = vector218;
		Vector2 vector219 = this.SMOKE.pixelOffset;
		vector219.y = Screen.height - 390;
		this.SMOKE.pixelOffset = vector219;
		// The camera starts exactly on the main-screen target used in Update, so the main
		// screen needs no fly-in.
		this.CamCentre.position = new Vector3(27.44589f, 1.936359f, 2.5f);
		this.CamCentre.eulerAngles = new Vector3(357.3132f, 315.0025f, 0);
		// Read after the first-run block, so a fresh install picks up the seeded 450.
		this.SliderPos1 = PlayerPrefs.GetFloat("Stabilization");
	}

	public virtual void Update()
	{
		// The cash label is refreshed from preferences every frame, so changes saved by other
		// scenes show without extra code.
		this.CashText.text = "CASH: " + PlayerPrefs.GetInt("Money");
		// This block only lays out the main screen and reads its buttons. Flags changed here take
		// effect later in the same frame, because the Maps and Options blocks below are checked
		// afterwards.
		if (this.MainBool)
		{
			// The main screen shows PAINT, CashText, START and OPTIONS at x 0 and hides the others
			// at x 100.
			Vector3 paintPosition = this.PAINT.transform.position;
			paintPosition.x = 0;
			this.PAINT.transform.position = paintPosition;
			Vector3 stabBarPosition = this.StabBar.transform.position;
			stabBarPosition.x = 100;
			this.StabBar.transform.position = stabBarPosition;
			Vector3 stabTextPosition = this.StabText.transform.position;
			stabTextPosition.x = 100;
			this.StabText.transform.position = stabTextPosition;
			Vector3 stabSliderPosition = this.StabSlider.transform.position;
			stabSliderPosition.x = 100;
			this.StabSlider.transform.position = stabSliderPosition;
			Vector3 colorsPosition = this.COLORS.transform.position;
			colorsPosition.x = 100;
			this.COLORS.transform.position = colorsPosition;
			Vector3 vignettingPosition = this.VIGNETTING.transform.position;
			vignettingPosition.x = 100;
			this.VIGNETTING.transform.position = vignettingPosition;
			Vector3 smokePosition = this.SMOKE.transform.position;
			smokePosition.x = 100;
			this.SMOKE.transform.position = smokePosition;
			Vector3 cashTextPosition = this.CashText.transform.position;
			cashTextPosition.x = 0;
			this.CashText.transform.position = cashTextPosition;
			Vector3 startPosition = this.START.transform.position;
			startPosition.x = 0;
			this.START.transform.position = startPosition;
			Vector3 optionsPosition = this.OPTIONS.transform.position;
			optionsPosition.x = 0;
			this.OPTIONS.transform.position = optionsPosition;
			Vector3 backPosition = this.BACK.transform.position;
			backPosition.x = 100;
			this.BACK.transform.position = backPosition;
			Vector3 freestylePosition = this.FREESTYLE.transform.position;
			freestylePosition.x = 100;
			this.FREESTYLE.transform.position = freestylePosition;
			// Each button gets its own pass over the touches. If START and OPTIONS are both tapped
			// in one frame, the OPTIONS loop runs last, so options wins and Maps is cleared.
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && this.START.HitTest(touch.position))
				{
					this.Maps = true;
					this.MainBool = false;
				}
			}
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && this.PAINT.HitTest(touch.position))
				{
					Application.LoadLevel("PaintShop");
				}
			}
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && this.OPTIONS.HitTest(touch.position))
				{
					this.OptionsBool = true;
					this.MainBool = false;
					this.Maps = false;
				}
			}
		}
		// The track screen shows only BACK and FREESTYLE.
		if (this.Maps)
		{
			Vector3 stabBarPosition = this.StabBar.transform.position;
			stabBarPosition.x = 100;
			this.StabBar.transform.position = stabBarPosition;
			Vector3 stabTextPosition = this.StabText.transform.position;
			stabTextPosition.x = 100;
			this.StabText.transform.position = stabTextPosition;
			Vector3 stabSliderPosition = this.StabSlider.transform.position;
			stabSliderPosition.x = 100;
			this.StabSlider.transform.position = stabSliderPosition;
			Vector3 paintPosition = this.PAINT.transform.position;
			paintPosition.x = 100;
			this.PAINT.transform.position = paintPosition;
			Vector3 cashTextPosition = this.CashText.transform.position;
			cashTextPosition.x = 100;
			this.CashText.transform.position = cashTextPosition;
			Vector3 colorsPosition = this.COLORS.transform.position;
			colorsPosition.x = 100;
			this.COLORS.transform.position = colorsPosition;
			Vector3 vignettingPosition = this.VIGNETTING.transform.position;
			vignettingPosition.x = 100;
			this.VIGNETTING.transform.position = vignettingPosition;
			Vector3 smokePosition = this.SMOKE.transform.position;
			smokePosition.x = 100;
			this.SMOKE.transform.position = smokePosition;
			Vector3 backPosition = this.BACK.transform.position;
			backPosition.x = 0;
			this.BACK.transform.position = backPosition;
			Vector3 startPosition = this.START.transform.position;
			startPosition.x = 100;
			this.START.transform.position = startPosition;
			Vector3 optionsPosition = this.OPTIONS.transform.position;
			optionsPosition.x = 100;
			this.OPTIONS.transform.position = optionsPosition;
			Vector3 freestylePosition = this.FREESTYLE.transform.position;
			freestylePosition.x = 0;
			this.FREESTYLE.transform.position = freestylePosition;
			foreach (Touch touch in Input.touches)
			{
				// BACK here returns to main within this frame, because the second main block below
				// still runs and starts moving the camera home.
				if (touch.phase == TouchPhase.Began && this.BACK.HitTest(touch.position))
				{
					this.MainBool = true;
					this.OptionsBool = false;
					this.Maps = false;
				}
			}
			foreach (Touch touch in Input.touches)
			{
				// Drifting is set to 1 before the Maps scene is requested.
				if (touch.phase == TouchPhase.Began && this.FREESTYLE.HitTest(touch.position))
				{
					PlayerPrefs.SetInt("Drifting", 1);
					Application.LoadLevel("Maps");
				}
			}
		}
		// Second main-screen pass. It moves the camera home at 6% of the remaining distance per
		// frame and snaps the rotation at once.
		if (this.MainBool)
		{
			// FREESTYLE is hidden again because the track block above may have shown it earlier
			// this same frame. With a factor of 0.06 per frame, 0.94^n reaches 0.5 at about n =
			// 11, so roughly 11 frames halve the remaining distance at any frame rate.
			Vector3 freestylePosition = this.FREESTYLE.transform.position;
			freestylePosition.x = 100;
			this.FREESTYLE.transform.position = freestylePosition;
			this.CamCentre.position = new Vector3(Mathf.Lerp(this.CamCentre.position.x, 27.44589f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.y, 1.936359f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.z, 2.5f, 0.0600000024f));
			this.CamCentre.eulerAngles = new Vector3(357.3132f, 315.0025f, 0);
		}
		if (this.Maps)
		{
			// Keeps the main flag off while the track screen is active, so the two camera lerps
			// never fight.
			this.MainBool = false;
			Vector3 startPosition = this.START.transform.position;
			startPosition.x = 100;
			this.START.transform.position = startPosition;
			Vector3 optionsPosition = this.OPTIONS.transform.position;
			optionsPosition.x = 100;
			this.OPTIONS.transform.position = optionsPosition;
			// Same 6% per-frame easing, here toward the track viewpoint; the rotation snaps at
			// once.
			this.CamCentre.position = new Vector3(Mathf.Lerp(this.CamCentre.position.x, 32.41286f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.y, 1.398528f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.z, 9.496501f, 0.0600000024f));
			this.CamCentre.eulerAngles = new Vector3(357.7308f, 282.2225f, 1.439084f);
		}
		// Once the camera lands on the track viewpoint, within Unity's Vector3 == tolerance, the
		// options screen is closed; the track screen stays until BACK or FREESTYLE.
		if (this.CamCentre.position == new Vector3(32.41286f, 1.398528f, 9.496501f))
		{
			this.OptionsBool = false;
		}
		if (this.OptionsBool)
		{
			// The options screen shows the stabilization bar, text and knob, the three toggles and
			// BACK. It hides PAINT, cash, START and OPTIONS, and clears MainBool.
			Vector3 stabBarPosition = this.StabBar.transform.position;
			stabBarPosition.x = 0;
			this.StabBar.transform.position = stabBarPosition;
			Vector3 stabTextPosition = this.StabText.transform.position;
			stabTextPosition.x = 0;
			this.StabText.transform.position = stabTextPosition;
			Vector3 stabSliderPosition = this.StabSlider.transform.position;
			stabSliderPosition.x = 0;
			this.StabSlider.transform.position = stabSliderPosition;
			Vector3 paintPosition = this.PAINT.transform.position;
			paintPosition.x = 100;
			this.PAINT.transform.position = paintPosition;
			Vector3 cashTextPosition = this.CashText.transform.position;
			cashTextPosition.x = 100;
			this.CashText.transform.position = cashTextPosition;
			Vector3 colorsPosition = this.COLORS.transform.position;
			colorsPosition.x = 0;
			this.COLORS.transform.position = colorsPosition;
			Vector3 vignettingPosition = this.VIGNETTING.transform.position;
			vignettingPosition.x = 0;
			this.VIGNETTING.transform.position = vignettingPosition;
			Vector3 smokePosition = this.SMOKE.transform.position;
			smokePosition.x = 0;
			this.SMOKE.transform.position = smokePosition;
			Vector3 backPosition = this.BACK.transform.position;
			backPosition.x = 0;
			this.BACK.transform.position = backPosition;
			Vector3 startPosition = this.START.transform.position;
			startPosition.x = 100;
			this.START.transform.position = startPosition;
			Vector3 optionsPosition = this.OPTIONS.transform.position;
			optionsPosition.x = 100;
			this.OPTIONS.transform.position = optionsPosition;
			this.MainBool = false;
			foreach (Touch touch in Input.touches)
			{
				// Only dragging (Moved) on the bar moves the knob; a plain tap does not. The
				// stored value is the finger x minus 15, so its range is limited by where the bar
				// accepts hits.
				if (touch.phase == TouchPhase.Moved && this.StabBar.HitTest(touch.position))
				{
					this.SliderPos1 = touch.position.x - 15;
					PlayerPrefs.SetFloat("Stabilization", touch.position.x - 15);
				}
			}
			// The knob eases 10% of the way toward its target each frame rather than jumping
			// to it.
			Rect rect = this.StabSlider.pixelInset;
			rect.x = Mathf.Lerp(this.StabSlider.pixelInset.x, this.SliderPos1, 0.1f);
			this.StabSlider.pixelInset = rect;
			// Preferences are flushed to disk every frame while options is open, including
			// frames with no change.
			PlayerPrefs.Save();
			// Percent = (stored - bar x + 15) / 4.5. A finger at x 100 stores 85 and gives (85 -
			// 100 + 15) / 4.5 = 0%. A finger at x 550 stores 535 and gives 100%, so 450 pixels of
			// bar span 0 to 100. "F0" rounds to a whole number.
			this.StabText.text = "STABILIZATION     " + ((PlayerPrefs.GetFloat("Stabilization") - this.StabBar.pixelInset.x + 15) / 4.5f).ToString("F0") + "%";
			foreach (Touch touch in Input.touches)
			{
				// BACK resets all three flags, but the rest of this block still runs this frame,
				// including the camera step toward the options point.
				if (touch.phase == TouchPhase.Began && this.BACK.HitTest(touch.position))
				{
					this.MainBool = true;
					this.OptionsBool = false;
					this.Maps = false;
				}
			}
			// A toggle flips once per new touch. Two fingers landing on the same button in one
			// frame flip it twice.
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && this.COLORS.HitTest(touch.position))
				{
					this.ColorsBool = !this.ColorsBool;
				}
			}
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && this.VIGNETTING.HitTest(touch.position))
				{
					this.VigBool = !this.VigBool;
				}
			}
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && this.SMOKE.HitTest(touch.position))
				{
					this.SmokeBool = !this.SmokeBool;
				}
			}
			// The SMOKE label reads "SMOKE OFF" while SmokeBool is true and SmokeMode is stored as
			// 1. The COLORS and VIGNETTING labels are never changed here.
			if (!this.SmokeBool)
			{
				this.SMOKE.text = "SMOKE ON";
				PlayerPrefs.SetInt("SmokeMode", 0);
			}
			else
			{
				this.SMOKE.text = "SMOKE OFF";
				PlayerPrefs.SetInt("SmokeMode", 1);
			}
			// These writes happen every options frame, after this frame's Save call, so a toggle
			// reaches disk with the next frame's Save.
			if (!this.VigBool)
			{
				PlayerPrefs.SetInt("Vignetting", 0);
			}
			else
			{
				PlayerPrefs.SetInt("Vignetting", 1);
			}
			if (!this.ColorsBool)
			{
				PlayerPrefs.SetInt("Colors", 0);
			}
			else
			{
				PlayerPrefs.SetInt("Colors", 1);
			}
			// Eases toward the options viewpoint at 6% per frame, like the other screens, and
			// snaps the rotation.
			this.CamCentre.position = new Vector3(Mathf.Lerp(this.CamCentre.position.x, 26.3f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.y, 4.7f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.z, 14.4f, 0.0600000024f));
			this.CamCentre.eulerAngles = new Vector3(360.8372f, 162.75891f, 1.439084f);
		}
		// Reaching the options camera point closes the track screen; the options screen stays
		// until BACK.
		if (this.CamCentre.position == new Vector3(26.3f, 4.7f, 14.4f))
		{
			this.Maps = false;
		}
	}

	public virtual void Main()
	{
	}
}
