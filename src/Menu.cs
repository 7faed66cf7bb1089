using System;
using UnityEngine;

/// <summary>
/// Drives the whole menu from three flags: MainBool for the main screen, Maps for track selection
/// and OptionsBool for options. Each screen shows its widgets by setting their transform x to 0 and
/// hides the rest by setting x to 100, far outside the 0..1 viewport range GUI elements are placed
/// in.
/// </summary>
[Serializable]
public class Menu : MonoBehaviour
{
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

	public float SliderPos1;

	public bool SmokeBool;

	public bool ColorsBool;

	public bool VigBool;

	private bool Maps;

	private bool OptionsBool;

	private bool MainBool;

	public Menu()
	{
	}

	/// <summary>
	/// Runs once before the first Update. Preferences must be loaded here because Update
	/// writes SmokeMode, Colors and Vignetting back from the bools every options frame.
	/// </summary>
	public virtual void Start()
	{
		// A missing "NewGame" key reads as 0, so these defaults are written only on the first run
		// or after preferences are cleared.
		if (PlayerPrefs.GetInt("NewGame") == 0)
		{
			PlayerPrefs.SetInt("Track1", 1);
			PlayerPrefs.SetInt("Tracks", 1);
			PlayerPrefs.SetInt("NewGame", 1);
			// A default of 450 shows as 81% on the stabilization label: (450 - 100 + 15) / 4.5 =
			// 81.1, formatted with no decimals.
			PlayerPrefs.SetFloat("Stabilization", (float)450);
		}
		// Missing R, G or B keys read as 0, so the body material is black until a colour is saved.
		// Alpha is never touched.
		float single = PlayerPrefs.GetFloat("R");
		Color color = this.BodyColor.color;
		color.r = single;
		this.BodyColor.color = color;
		float single1 = PlayerPrefs.GetFloat("G");
		Color color1 = this.BodyColor.color;
		color1.g = single1;
		this.BodyColor.color = color1;
		float single2 = PlayerPrefs.GetFloat("B");
		Color color2 = this.BodyColor.color;
		color2.b = single2;
		this.BodyColor.color = color2;
		this.MainBool = true;
		// Only stored values of 0 or 1 change these flags. Any other value keeps the value set in
		// the inspector.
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
		// Widgets are placed in pixels from the current screen size once at start. They are not
		// repositioned if the resolution changes later.
		int num = 10;
		Vector2 vector2 = this.CashText.pixelOffset;
		vector2.x = (float)num;
		this.CashText.pixelOffset = vector2;
		int height = Screen.height - 100;
		Vector2 vector21 = this.CashText.pixelOffset;
		vector21.y = (float)height;
		this.CashText.pixelOffset = vector21;
		int width = Screen.width - 100;
		Vector2 vector22 = this.BACK.pixelOffset;
		vector22.x = (float)width;
		this.BACK.pixelOffset = vector22;
		int num1 = Screen.height - 75;
		Vector2 vector23 = this.BACK.pixelOffset;
		vector23.y = (float)num1;
		this.BACK.pixelOffset = vector23;
		int num2 = 230;
		Vector2 vector24 = this.StabText.pixelOffset;
		vector24.x = (float)num2;
		this.StabText.pixelOffset = vector24;
		int num3 = 60;
		Vector2 vector25 = this.StabText.pixelOffset;
		vector25.y = (float)num3;
		this.StabText.pixelOffset = vector25;
		// The bar's inset x of 100 is also the zero point of the percentage formula in
		// Update. Moving the bar requires changing that formula too.
		int num4 = 100;
		Rect rect = this.StabBar.pixelInset;
		rect.x = (float)num4;
		this.StabBar.pixelInset = rect;
		int num5 = 30;
		Rect rect1 = this.StabBar.pixelInset;
		rect1.y = (float)num5;
		this.StabBar.pixelInset = rect1;
		int num6 = 105;
		Rect rect2 = this.StabSlider.pixelInset;
		rect2.x = (float)num6;
		this.StabSlider.pixelInset = rect2;
		int num7 = 25;
		Rect rect3 = this.StabSlider.pixelInset;
		rect3.y = (float)num7;
		this.StabSlider.pixelInset = rect3;
		int width1 = Screen.width - 60;
		Vector2 vector26 = this.PAINT.pixelOffset;
		vector26.x = (float)width1;
		this.PAINT.pixelOffset = vector26;
		int num8 = 25;
		Vector2 vector27 = this.PAINT.pixelOffset;
		vector27.y = (float)num8;
		this.PAINT.pixelOffset = vector27;
		int num9 = 260;
		Vector2 vector28 = this.START.pixelOffset;
		vector28.x = (float)num9;
		this.START.pixelOffset = vector28;
		int height1 = Screen.height / 2;
		Vector2 vector29 = this.START.pixelOffset;
		vector29.y = (float)height1;
		this.START.pixelOffset = vector29;
		int num10 = 260;
		Vector2 vector210 = this.OPTIONS.pixelOffset;
		vector210.x = (float)num10;
		this.OPTIONS.pixelOffset = vector210;
		int height2 = Screen.height / 2 - 160;
		Vector2 vector211 = this.OPTIONS.pixelOffset;
		vector211.y = (float)height2;
		this.OPTIONS.pixelOffset = vector211;
		int num11 = 200;
		Vector2 vector212 = this.FREESTYLE.pixelOffset;
		vector212.x = (float)num11;
		this.FREESTYLE.pixelOffset = vector212;
		int height3 = Screen.height / 2 - 160;
		Vector2 vector213 = this.FREESTYLE.pixelOffset;
		vector213.y = (float)height3;
		this.FREESTYLE.pixelOffset = vector213;
		int num12 = 10;
		Vector2 vector214 = this.COLORS.pixelOffset;
		vector214.x = (float)num12;
		this.COLORS.pixelOffset = vector214;
		int num13 = Screen.height - 120;
		Vector2 vector215 = this.COLORS.pixelOffset;
		vector215.y = (float)num13;
		this.COLORS.pixelOffset = vector215;
		int num14 = 10;
		Vector2 vector216 = this.VIGNETTING.pixelOffset;
		vector216.x = (float)num14;
		this.VIGNETTING.pixelOffset = vector216;
		int num15 = Screen.height - 260;
		Vector2 vector217 = this.VIGNETTING.pixelOffset;
		vector217.y = (float)num15;
		this.VIGNETTING.pixelOffset = vector217;
		int num16 = 10;
		Vector2 vector218 = this.SMOKE.pixelOffset;
		vector218.x = (float)num16;
		this.SMOKE.pixelOffset = vector218;
		int num17 = Screen.height - 390;
		Vector2 vector219 = this.SMOKE.pixelOffset;
		vector219.y = (float)num17;
		this.SMOKE.pixelOffset = vector219;
		// The camera starts exactly on the main-screen target used in Update, so the main
		// screen needs no fly-in.
		this.CamCentre.position = new Vector3(27.44589f, 1.936359f, 2.5f);
		this.CamCentre.eulerAngles = new Vector3(357.3132f, 315.0025f, (float)0);
		// Start the slider at its saved position. The first options frame then lerps the drawn
		// inset toward it.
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
			int num = 0;
			Vector3 vector3 = ((Component)this.PAINT).transform.position;
			vector3.x = (float)num;
			((Component)this.PAINT).transform.position = vector3;
			int num1 = 100;
			Vector3 vector31 = ((Component)this.StabBar).transform.position;
			vector31.x = (float)num1;
			((Component)this.StabBar).transform.position = vector31;
			int num2 = 100;
			Vector3 vector32 = ((Component)this.StabText).transform.position;
			vector32.x = (float)num2;
			((Component)this.StabText).transform.position = vector32;
			int num3 = 100;
			Vector3 vector33 = ((Component)this.StabSlider).transform.position;
			vector33.x = (float)num3;
			((Component)this.StabSlider).transform.position = vector33;
			int num4 = 100;
			Vector3 vector34 = ((Component)this.COLORS).transform.position;
			vector34.x = (float)num4;
			((Component)this.COLORS).transform.position = vector34;
			int num5 = 100;
			Vector3 vector35 = ((Component)this.VIGNETTING).transform.position;
			vector35.x = (float)num5;
			((Component)this.VIGNETTING).transform.position = vector35;
			int num6 = 100;
			Vector3 vector36 = ((Component)this.SMOKE).transform.position;
			vector36.x = (float)num6;
			((Component)this.SMOKE).transform.position = vector36;
			int num7 = 0;
			Vector3 vector37 = ((Component)this.CashText).transform.position;
			vector37.x = (float)num7;
			((Component)this.CashText).transform.position = vector37;
			int num8 = 0;
			Vector3 vector38 = ((Component)this.START).transform.position;
			vector38.x = (float)num8;
			((Component)this.START).transform.position = vector38;
			int num9 = 0;
			Vector3 vector39 = ((Component)this.OPTIONS).transform.position;
			vector39.x = (float)num9;
			((Component)this.OPTIONS).transform.position = vector39;
			int num10 = 100;
			Vector3 vector310 = ((Component)this.BACK).transform.position;
			vector310.x = (float)num10;
			((Component)this.BACK).transform.position = vector310;
			int num11 = 100;
			// FREESTYLE is hidden here and again in the second MainBool block below. BACK's Maps
			// handler can set MainBool after this point.
			Vector3 vector311 = ((Component)this.FREESTYLE).transform.position;
			vector311.x = (float)num11;
			((Component)this.FREESTYLE).transform.position = vector311;
			// Only touches in the Began phase count, so holding a finger on a button fires it
			// once.
			for (int i = 0; i < ((Array)Input.touches).Length; i++)
			{
				Touch touch = Input.touches[i];
				if (touch.phase == TouchPhase.Began && ((GUIElement)this.START).HitTest((Vector3)touch.position))
				{
					this.Maps = true;
					this.MainBool = false;
				}
			}
			for (int j = 0; j < ((Array)Input.touches).Length; j++)
			{
				Touch touch1 = Input.touches[j];
				if (touch1.phase == TouchPhase.Began && ((GUIElement)this.PAINT).HitTest((Vector3)touch1.position))
				{
					Application.LoadLevel("PaintShop");
				}
			}
			for (int k = 0; k < ((Array)Input.touches).Length; k++)
			{
				Touch touch2 = Input.touches[k];
				if (touch2.phase == TouchPhase.Began && ((GUIElement)this.OPTIONS).HitTest((Vector3)touch2.position))
				{
					this.OptionsBool = true;
					this.MainBool = false;
					this.Maps = false;
				}
			}
		}
		// Track-selection screen. BACK and FREESTYLE are the only live buttons here.
		if (this.Maps)
		{
			int num12 = 100;
			Vector3 vector312 = ((Component)this.StabBar).transform.position;
			vector312.x = (float)num12;
			((Component)this.StabBar).transform.position = vector312;
			int num13 = 100;
			Vector3 vector313 = ((Component)this.StabText).transform.position;
			vector313.x = (float)num13;
			((Component)this.StabText).transform.position = vector313;
			int num14 = 100;
			Vector3 vector314 = ((Component)this.StabSlider).transform.position;
			vector314.x = (float)num14;
			((Component)this.StabSlider).transform.position = vector314;
			int num15 = 100;
			Vector3 vector315 = ((Component)this.PAINT).transform.position;
			vector315.x = (float)num15;
			((Component)this.PAINT).transform.position = vector315;
			int num16 = 100;
			Vector3 vector316 = ((Component)this.CashText).transform.position;
			vector316.x = (float)num16;
			((Component)this.CashText).transform.position = vector316;
			int num17 = 100;
			Vector3 vector317 = ((Component)this.COLORS).transform.position;
			vector317.x = (float)num17;
			((Component)this.COLORS).transform.position = vector317;
			int num18 = 100;
			Vector3 vector318 = ((Component)this.VIGNETTING).transform.position;
			vector318.x = (float)num18;
			((Component)this.VIGNETTING).transform.position = vector318;
			int num19 = 100;
			Vector3 vector319 = ((Component)this.SMOKE).transform.position;
			vector319.x = (float)num19;
			((Component)this.SMOKE).transform.position = vector319;
			int num20 = 0;
			Vector3 vector320 = ((Component)this.BACK).transform.position;
			vector320.x = (float)num20;
			((Component)this.BACK).transform.position = vector320;
			int num21 = 100;
			Vector3 vector321 = ((Component)this.START).transform.position;
			vector321.x = (float)num21;
			((Component)this.START).transform.position = vector321;
			int num22 = 100;
			Vector3 vector322 = ((Component)this.OPTIONS).transform.position;
			vector322.x = (float)num22;
			((Component)this.OPTIONS).transform.position = vector322;
			int num23 = 0;
			Vector3 vector323 = ((Component)this.FREESTYLE).transform.position;
			vector323.x = (float)num23;
			((Component)this.FREESTYLE).transform.position = vector323;
			for (int l = 0; l < ((Array)Input.touches).Length; l++)
			{
				Touch touch3 = Input.touches[l];
				if (touch3.phase == TouchPhase.Began && ((GUIElement)this.BACK).HitTest((Vector3)touch3.position))
				{
					this.MainBool = true;
					this.OptionsBool = false;
					this.Maps = false;
				}
			}
			for (int m = 0; m < ((Array)Input.touches).Length; m++)
			{
				Touch touch4 = Input.touches[m];
				if (touch4.phase == TouchPhase.Began && ((GUIElement)this.FREESTYLE).HitTest((Vector3)touch4.position))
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
			int num24 = 100;
			Vector3 vector324 = ((Component)this.FREESTYLE).transform.position;
			vector324.x = (float)num24;
			((Component)this.FREESTYLE).transform.position = vector324;
			this.CamCentre.position = new Vector3(Mathf.Lerp(this.CamCentre.position.x, 27.44589f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.y, 1.936359f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.z, 2.5f, 0.0600000024f));
			this.CamCentre.eulerAngles = new Vector3(357.3132f, 315.0025f, (float)0);
		}
		// Forcing MainBool false again keeps the main block from running while Maps is still set.
		if (this.Maps)
		{
			this.MainBool = false;
			int num25 = 100;
			Vector3 vector325 = ((Component)this.START).transform.position;
			vector325.x = (float)num25;
			((Component)this.START).transform.position = vector325;
			int num26 = 100;
			Vector3 vector326 = ((Component)this.OPTIONS).transform.position;
			vector326.x = (float)num26;
			((Component)this.OPTIONS).transform.position = vector326;
			this.CamCentre.position = new Vector3(Mathf.Lerp(this.CamCentre.position.x, 32.41286f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.y, 1.398528f, 0.0600000024f), Mathf.Lerp(this.CamCentre.position.z, 9.496501f, 0.0600000024f));
			this.CamCentre.eulerAngles = new Vector3(357.7308f, 282.2225f, 1.439084f);
		}
		// Once the camera lands on the track viewpoint, within Unity's Vector3 == tolerance, the
		// options screen is closed; the track screen stays until BACK or FREESTYLE.
		if (this.CamCentre.position == new Vector3(32.41286f, 1.398528f, 9.496501f))
		{
			this.OptionsBool = false;
		}
		// Options screen. It hides the main widgets, shows the slider and toggles, and flies the
		// camera to its options view.
		if (this.OptionsBool)
		{
			int num27 = 0;
			Vector3 vector327 = ((Component)this.StabBar).transform.position;
			vector327.x = (float)num27;
			((Component)this.StabBar).transform.position = vector327;
			int num28 = 0;
			Vector3 vector328 = ((Component)this.StabText).transform.position;
			vector328.x = (float)num28;
			((Component)this.StabText).transform.position = vector328;
			int num29 = 0;
			Vector3 vector329 = ((Component)this.StabSlider).transform.position;
			vector329.x = (float)num29;
			((Component)this.StabSlider).transform.position = vector329;
			int num30 = 100;
			Vector3 vector330 = ((Component)this.PAINT).transform.position;
			vector330.x = (float)num30;
			((Component)this.PAINT).transform.position = vector330;
			int num31 = 100;
			Vector3 vector331 = ((Component)this.CashText).transform.position;
			vector331.x = (float)num31;
			((Component)this.CashText).transform.position = vector331;
			int num32 = 0;
			Vector3 vector332 = ((Component)this.COLORS).transform.position;
			vector332.x = (float)num32;
			((Component)this.COLORS).transform.position = vector332;
			int num33 = 0;
			Vector3 vector333 = ((Component)this.VIGNETTING).transform.position;
			vector333.x = (float)num33;
			((Component)this.VIGNETTING).transform.position = vector333;
			int num34 = 0;
			Vector3 vector334 = ((Component)this.SMOKE).transform.position;
			vector334.x = (float)num34;
			((Component)this.SMOKE).transform.position = vector334;
			int num35 = 0;
			Vector3 vector335 = ((Component)this.BACK).transform.position;
			vector335.x = (float)num35;
			((Component)this.BACK).transform.position = vector335;
			int num36 = 100;
			Vector3 vector336 = ((Component)this.START).transform.position;
			vector336.x = (float)num36;
			((Component)this.START).transform.position = vector336;
			int num37 = 100;
			Vector3 vector337 = ((Component)this.OPTIONS).transform.position;
			vector337.x = (float)num37;
			((Component)this.OPTIONS).transform.position = vector337;
			this.MainBool = false;
			for (int i = 0; i < ((Array)Input.touches).Length; i++)
			{
				Touch touch = Input.touches[i];
				// The slider follows only dragged touches over the bar. The stored value is the
				// touch x minus 15, so the knob sits centred under the finger.
				if (touch.phase == TouchPhase.Moved && ((GUIElement)this.StabBar).HitTest((Vector3)touch.position))
				{
					this.SliderPos1 = touch.position.x - 15;
					PlayerPrefs.SetFloat("Stabilization", touch.position.x - 15);
				}
			}
			// The knob eases 10% of the way toward its target each frame rather than jumping
			// to it.
			float single = Mathf.Lerp(this.StabSlider.pixelInset.x, this.SliderPos1, 0.1f);
			Rect rect = this.StabSlider.pixelInset;
			rect.x = single;
			this.StabSlider.pixelInset = rect;
			// Preferences are flushed to disk every frame while options is open, including
			// frames with no change.
			PlayerPrefs.Save();
			// Percentage is (stored - bar x + 15) / 4.5. With the bar at 100, a touch at x 550
			// stores 535 and shows 100%. A touch at x 115 shows 3%.
			this.StabText.text = "STABILIZATION     " + ((PlayerPrefs.GetFloat("Stabilization") - this.StabBar.pixelInset.x + 15) / 4.5f).ToString("F0") + "%";
			for (int j = 0; j < ((Array)Input.touches).Length; j++)
			{
				Touch touch1 = Input.touches[j];
				if (touch1.phase == TouchPhase.Began && ((GUIElement)this.BACK).HitTest((Vector3)touch1.position))
				{
					this.MainBool = true;
					this.OptionsBool = false;
					this.Maps = false;
				}
			}
			// A toggle flips once per new touch. Two fingers landing on the same button in one
			// frame flip it twice.
			for (int k = 0; k < ((Array)Input.touches).Length; k++)
			{
				Touch touch2 = Input.touches[k];
				if (touch2.phase == TouchPhase.Began && ((GUIElement)this.COLORS).HitTest((Vector3)touch2.position))
				{
					this.ColorsBool = !this.ColorsBool;
				}
			}
			for (int l = 0; l < ((Array)Input.touches).Length; l++)
			{
				Touch touch3 = Input.touches[l];
				if (touch3.phase == TouchPhase.Began && ((GUIElement)this.VIGNETTING).HitTest((Vector3)touch3.position))
				{
					this.VigBool = !this.VigBool;
				}
			}
			for (int m = 0; m < ((Array)Input.touches).Length; m++)
			{
				Touch touch4 = Input.touches[m];
				if (touch4.phase == TouchPhase.Began && ((GUIElement)this.SMOKE).HitTest((Vector3)touch4.position))
				{
					this.SmokeBool = !this.SmokeBool;
				}
			}
			// SmokeBool true is saved as SmokeMode 1 and labelled "SMOKE OFF". False is saved as 0
			// and labelled "SMOKE ON". Start reads this same mapping back.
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
			// Colors and Vignetting have no label change. Only their stored 0/1 values follow the
			// bools.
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
