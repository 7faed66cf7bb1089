/*
 * Drives a four-wheeled car from touch and tilt input. Start applies the saved torque upgrade,
 * places the on-screen controls by screen size and lowers the centre of mass. Each FixedUpdate
 * scores drifts, sets engine audio and steering, picks a gear flag and pitch from rear-left rpm,
 * and applies limiter and reverse braking. It then moves the visual wheels, lets touches override
 * motor and brake torque, and finally rescales sideways grip by speed. Scores, money and settings
 * pass through PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class WRX : MonoBehaviour
{
	private float NoSteering;
	/// <summary>
	/// Rear grip factor: 6 normally, 1.5 while the handbrake is held, and 1.7 with gas at high
	/// revs; a larger value gives more sideways grip.
	/// </summary>
	public float Friction1 = 6;
	public float FrictionF = 6;
	public GUIText DriftText;
	public GUIText ScoreText;
	public GUIText ScoreAllText;
	/// <summary>
	/// Current drift's points; cleared when drifting mode is on and steering is within ±10 degrees.
	/// </summary>
	public int ScoreNow;
	/// <summary>
	/// Running total written to PlayerPrefs every step; half of it, rounded down, is paid into
	/// Money on restart or menu.
	/// </summary>
	public int ScoreAll;
	public AudioSource BOV;
	public AudioClip BOV1;
	public AudioClip BOV2;
	public AudioClip Rev;
	public AudioClip Idle;
	public AudioClip Limiter;
	public Transform CarCentre;
	/// <summary>
	/// Smoothed front steer angle in degrees, clamped to ±55; a size above 10 also marks a drift.
	/// </summary>
	public float angle;
	public GUITexture HandBrake;
	public GUITexture Gas;
	public GUITexture Brake;
	public GUITexture Restart;
	public GUIText Menu;
	/// <summary>
	/// Pitch target: the audio pitch eases toward EngineSound / 1.45, and the gear bands recompute
	/// it from rear-left rpm.
	/// </summary>
	public float EngineSound = 0.2f;
	public float TargetAngle;
	public float AutoAngle;
	public Transform AutoAngleTrans;
	public float k;
	/// <summary>
	/// True while gas is held; selects the Rev clip and allows the low-grip rear setting.
	/// </summary>
	private bool Acc;
	public WheelCollider FL;
	public WheelCollider FR;
	public WheelCollider RL;
	public WheelCollider RR;
	public float Torque = 600;
	public float SteerAngle = 40;
	public Transform FLTrans;
	public Transform FRTrans;
	public Transform RLTrans;
	public Transform RRTrans;
	private float Gear1Ratio = 400 ;
	private float Gear2Ratio = 350 ;
	private float Gear3Ratio = 300 ;
	private float Gear4Ratio = 200 ;
	private float Gear5Ratio = 150 ;
	private float GearRRatio = 400 ;

	/// <summary>
	/// Each rpm band check clears all six flags and sets one, so after any match exactly one flag
	/// is set.
	/// </summary>
	public bool Gear1Bool;
	public bool Gear2Bool;
	public bool Gear3Bool;
	public bool Gear4Bool;
	public bool Gear5Bool;
	public bool GearRBool;

	public virtual void Start()
	{
		// The stored "Torque" value is added to every gear entry and to the engine's Torque, so
		// upgrades raise the gas pedal's motor torque; 0 when the key is unset.
		Torque += PlayerPrefs.GetInt("Torque");
		Gear1Ratio = 400 + PlayerPrefs.GetInt("Torque");
		Gear2Ratio = 350 + PlayerPrefs.GetInt("Torque");
		Gear3Ratio = 300 + PlayerPrefs.GetInt("Torque");
		Gear4Ratio = 200 + PlayerPrefs.GetInt("Torque");
		Gear5Ratio = 150 + PlayerPrefs.GetInt("Torque");
		GearRRatio = 400 + PlayerPrefs.GetInt("Torque");
		k = 0;

		Rect inset;
		Vector2 offset;

		// Rect and Vector2 are structs returned by copy, so each field is edited on a local and
		// written back; editing the property result directly would not compile.
		inset = Gas.pixelInset;
		inset.x = Screen.width - 130;
		Gas.pixelInset = inset;
		inset = Gas.pixelInset;
		inset.y = 10;
		Gas.pixelInset = inset;

		inset = Brake.pixelInset;
		inset.x = Screen.width - 270;
		Brake.pixelInset = inset;
		inset = Brake.pixelInset;
		inset.y = 10;
		Brake.pixelInset = inset;

		inset = Restart.pixelInset;
		inset.x = Screen.width - 120;
		Restart.pixelInset = inset;
		inset = Restart.pixelInset;
		inset.y = Screen.height - 120;
		Restart.pixelInset = inset;

		offset = Menu.pixelOffset;
		offset.x = 10;
		Menu.pixelOffset = offset;
		offset = Menu.pixelOffset;
		offset.y = Screen.height - 100;
		Menu.pixelOffset = offset;

		offset = DriftText.pixelOffset;
		offset.x = Screen.width / 2; 
		DriftText.pixelOffset = offset;
		offset = DriftText.pixelOffset;
		offset.y = Screen.height - 100; 
		DriftText.pixelOffset = offset;

		offset = ScoreText.pixelOffset;
		offset.x = Screen.width / 2; 
		ScoreText.pixelOffset = offset;
		offset = ScoreText.pixelOffset;
		offset.y = Screen.height - 150; 
		ScoreText.pixelOffset = offset;

		offset = ScoreAllText.pixelOffset;
		offset.x = Screen.width - 130; 
		ScoreAllText.pixelOffset = offset;
		offset = ScoreAllText.pixelOffset;
		offset.y = Screen.height - 10; 
		ScoreAllText.pixelOffset = offset;

		inset = HandBrake.pixelInset;
		inset.x = -130;
		HandBrake.pixelInset = inset;
		inset = HandBrake.pixelInset;
		inset.y = 0;
		HandBrake.pixelInset = inset;

		Vector3 centerOfMass = rigidbody.centerOfMass;
		centerOfMass.y = -0.5f;
		rigidbody.centerOfMass = centerOfMass;
	}

	/// <summary>
	/// A ray is cast down each collider's up axis for suspension travel plus radius; on a hit the
	/// wheel centre sits one radius above the hit, otherwise it hangs at full travel. With travel
	/// 0.2 and radius 0.4, ground 0.5 below puts the centre 0.1 below the collider.
	/// </summary>
	public virtual void WheelPosition()
	{
		RaycastHit hit;

		if(Physics.Raycast(FL.transform.position, - FL.transform.up, out hit, FL.suspensionDistance + FL.radius)) FLTrans.position = hit.point + FL.transform.up * FL.radius;
		else FLTrans.position = FL.transform.position - FL.transform.up * FL.suspensionDistance;
			if(Physics.Raycast(FR.transform.position, - FR.transform.up, out hit, FR.suspensionDistance + FR.radius)) FRTrans.position = hit.point + FR.transform.up * FR.radius;
		else FRTrans.position = FR.transform.position - FR.transform.up * FR.suspensionDistance;
			if(Physics.Raycast(RL.transform.position, - RL.transform.up, out hit, RL.suspensionDistance + RL.radius)) RLTrans.position = hit.point + RL.transform.up * RL.radius;
		else RLTrans.position = RL.transform.position - RL.transform.up * RL.suspensionDistance;
			if(Physics.Raycast(RR.transform.position, - RR.transform.up, out hit, RR.suspensionDistance + RR.radius)) RRTrans.position = hit.point + RR.transform.up * RR.radius;
		else RRTrans.position = RR.transform.position - RR.transform.up * RR.suspensionDistance;
	}

	public virtual void FixedUpdate () 
	{
		ScoreText.text = ScoreNow.ToString ();
		ScoreAllText.text = "Score : " + ScoreAll.ToString ();
		PlayerPrefs.SetInt("ScoreAll", ScoreAll);

		// At the limiter the pitch lerp below targets 1.2 / 1.45 ≈ 0.83; the gear bands overwrite
		// EngineSound later in the step.
		if (RL.rpm >= 2800) EngineSound = 1.2f;

		// Scoring needs a steer angle beyond ±10, at least 4 m/s and rear rpm above 50; each step
		// adds the speed and truncates, so 100 at 12.7 m/s becomes 112. A wide angle at low speed
		// keeps the score without reset.
		if (PlayerPrefs.GetInt("Drifting") == 1)
			{
				if ((angle < -10) || (angle > 10))
				{
					if((rigidbody.velocity.magnitude >= 4) && (RL.rpm > 50))
					{
						ScoreText.color = Color.red;
						DriftText.color = Color.black;
						ScoreNow = (int)(ScoreNow + rigidbody.velocity.magnitude);
						ScoreAll = (int)(ScoreAll + rigidbody.velocity.magnitude);
					}
				}
				else 
				{ 
					ScoreNow = 0;	
					ScoreText.color = Color.clear;
					DriftText.color = Color.clear;

				}
			}

		Vector3 euler;
		WheelFrictionCurve curve;

		// CarCentre faces forward unless the front-left wheel turns backwards faster than 20 rpm;
		// then it is turned 180 degrees.
		if (FL.rpm > -20 ) 
		{
			euler = CarCentre.localEulerAngles;
			euler.y = 0;
			CarCentre.localEulerAngles = euler;
		}
		else
		{
			euler = CarCentre.localEulerAngles;
			euler.y = 180;
			CarCentre.localEulerAngles = euler;
		}

		if (Acc)
		{
			audio.clip = Rev;
			audio.volume = 0.6f;
		}
		else
		{
			audio.clip = Idle;
			audio.volume = 0.6f;
			audio.pitch += 0.05f;

			if (RL.rpm < 20) audio.pitch = 0.5f;
				
		}

		if (!audio.isPlaying) audio.Play(); 

		// Moves 18% of the gap each step: pitch 0.5 toward EngineSound 1 (target ≈ 0.69) becomes
		// about 0.53.
		audio.pitch = Mathf.Lerp(audio.pitch, EngineSound /1.45f, 0.18f);

		if (audio.pitch > 1) EngineSound = 1;

		if (RL.rpm > 60) 
		{
			// Converts the 0–360 yaw to signed degrees and divides by 3: 60 gives 20 and 330 gives
			// -10; exactly 180 keeps the previous value.
			if(AutoAngleTrans.localEulerAngles.y < 180) AutoAngle = AutoAngleTrans.localEulerAngles.y / 3;
			if(AutoAngleTrans.localEulerAngles.y > 180) AutoAngle = -(360 - AutoAngleTrans.localEulerAngles.y)/3;
		}
		else AutoAngle = 0;

		// Blends tilt (acceleration.x × 80) with AutoAngle × 5 by weight Stabilization / 900,
		// clamped to 0–1 by Mathf.Lerp, then eases 14% toward it. Tilt 0.25 (20) and AutoAngle -10
		// (-50) at Stabilization 450 give -15.
		TargetAngle = Mathf.Lerp(TargetAngle, Mathf.Lerp(Input.acceleration.x * 80, AutoAngle * 5, 0.5f * (PlayerPrefs.GetFloat("Stabilization") / 450)), 0.14f);
		angle = Mathf.Lerp(angle, TargetAngle, 0.14f);
		if (angle >= 55) angle = 55;
		if (angle <= -55) angle = -55;

		FL.steerAngle = angle;
		FR.steerAngle = angle;

		// Bands are tested in rising order and each match overrides the last, so EngineSound ends
		// from the highest band: at 1000 rpm it goes 2.41, then 1.67, then 0.87 from gear 3.
		if (RL.rpm >= 0)
		{
			Gear1Bool = true;
			Gear2Bool = false;
			Gear3Bool = false;
			Gear4Bool = false;
			Gear5Bool = false;
			GearRBool = false;
		}
		if (Gear1Bool)
		{
			curve = RL.forwardFriction;
			curve.stiffness = 1;
			RL.forwardFriction = curve;
			curve = RR.forwardFriction;
			curve.stiffness = 1;
			RR.forwardFriction = curve;
			EngineSound = RL.rpm / 415;
		}

		if (RL.rpm >= 600)
		{
			Gear1Bool = false;
			Gear2Bool = true;
			Gear3Bool = false;
			Gear4Bool = false;
			Gear5Bool = false;
			GearRBool = false;
		}
		if (Gear2Bool)
		{
			EngineSound = RL.rpm / 600;
			curve = RL.forwardFriction;
			curve.stiffness = 1;
			RL.forwardFriction = curve;
			curve = RR.forwardFriction;
			curve.stiffness = 1;
			RR.forwardFriction = curve;

		}

		if (RL.rpm >= 950)
		{
			Gear1Bool = false;
			Gear2Bool = false;
			Gear3Bool = true;
			Gear4Bool = false;
			Gear5Bool = false;
			GearRBool = false;
		}
		if (Gear3Bool)
		{
			curve = RL.forwardFriction;
			curve.stiffness = 1;
			RL.forwardFriction = curve;
			curve = RR.forwardFriction;
			curve.stiffness = 1;
			RR.forwardFriction = curve;
			EngineSound = RL.rpm / 1150;
		}

		if (RL.rpm >= 1150)
		{
			Gear1Bool = false;
			Gear2Bool = false;
			Gear3Bool = false;
			Gear4Bool = true;
			Gear5Bool = false;
			GearRBool = false;
		}
		if (Gear4Bool) 
		{ 
			curve = RL.forwardFriction;
			curve.stiffness = 1;
			RL.forwardFriction = curve;
			curve = RR.forwardFriction;
			curve.stiffness = 1;
			RR.forwardFriction = curve;
			EngineSound = RL.rpm /1300; 
		}

		if (RL.rpm >= 1300)
		{
			Gear1Bool = false;
			Gear2Bool = false;
			Gear3Bool = false;
			Gear4Bool = false;
			Gear5Bool = true;
			GearRBool = false;
		}
		if (Gear5Bool)
		{ 
			curve = RL.forwardFriction;
			curve.stiffness = 1;
			RL.forwardFriction = curve;
			curve = RR.forwardFriction;
			curve.stiffness = 1;
			RR.forwardFriction = curve;
			EngineSound = RL.rpm /1550; 
		}



		// At -200 rpm reverse gives EngineSound 200 / 500 + 0.3 = 0.7. Between -1 and 0 no band
		// matches, and the previous flags stay.
		if (RL.rpm <= -1)
		{
			Gear1Bool = false;
			Gear2Bool = false;
			Gear3Bool = false;
			Gear4Bool = false;
			Gear5Bool = false;
			GearRBool = true;
		}
		if (GearRBool) EngineSound = (- RL.rpm / 500) + 0.3f;

		// From 2800 rpm the rev limiter brakes the rear wheels; the reverse check right after
		// leaves that braking in place.
		if (RL.rpm >= 2800)
		{
			RL.brakeTorque = Torque + 100;
			RR.brakeTorque = Torque + 100;
		}
		else 
		{
			RL.brakeTorque = 0;
			RR.brakeTorque = 0;
		}
		// Rear wheels spinning backwards at 400 rpm or more get 1000 brake torque, which limits
		// reverse speed.
		if (RL.rpm <= -400)
		{
			RL.brakeTorque = 1000;
			RR.brakeTorque = 1000;
		}
		else if (RL.rpm < 2800)
		{
			RL.brakeTorque = 0;
			RR.brakeTorque = 0;
		}
		
		// Spins the visual wheels at rpm / 60 turns per second; inside FixedUpdate Time.deltaTime
		// is the fixed step, so 600 rpm at 0.02 s turns 72 degrees.
		FLTrans.Rotate((FL.rpm/60) * 360 * Time.deltaTime, 0, 0);
		FRTrans.Rotate((FR.rpm/60) * 360 * Time.deltaTime, 0, 0);
		RLTrans.Rotate((RL.rpm/60) * 360 * Time.deltaTime, 0, 0);
		RRTrans.Rotate((RR.rpm/60) * 360 * Time.deltaTime, 0, 0);
		
		euler = FLTrans.localEulerAngles;
		euler.y = FL.steerAngle - FLTrans.localEulerAngles.z;
		FLTrans.localEulerAngles = euler;
		euler = FRTrans.localEulerAngles;
		euler.y = FR.steerAngle - FRTrans.localEulerAngles.z;
		FRTrans.localEulerAngles = euler;

		WheelPosition();

		// Touches run after the torque settings above and override them for this step. Presses
		// need a Stationary touch on the control, and any touch ending anywhere releases
		// handbrake, gas and brake.
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began &&  Restart.HitTest(touch.position)) 
			{
				// Pays half the total, rounded down (15 gives 7), into Money, then reloads the
				// current scene.
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + (ScoreAll / 2));
				Application.LoadLevel (Application.loadedLevel);
			}
			
			if (touch.phase == TouchPhase.Stationary && HandBrake.HitTest(touch.position)) 
			{ 
				RL.brakeTorque = 1000;
				RR.brakeTorque = 1000;
				Friction1 = 1.5f;
			}
			else if (this.HandBrake != null && touch.phase == TouchPhase.Ended)
			{
				RL.brakeTorque = 0;
				RR.brakeTorque = 0;
				Friction1 = 6;
			}
			
			if (touch.phase == TouchPhase.Stationary && Gas.HitTest(touch.position)) 
			{ 
				RL.motorTorque = Torque + 1200;
				RR.motorTorque = Torque + 1200; 
				PlayerPrefs.SetInt("Acc", 1);
				Acc = true;
			}
			else if (this.Gas != null && touch.phase == TouchPhase.Ended)
			{
				RL.motorTorque = 0;
				RR.motorTorque = 0;
				Acc = false;
				PlayerPrefs.SetInt("Acc", 1);
			}
			
			if (touch.phase == TouchPhase.Stationary && Brake.HitTest(touch.position) ) 
			{ 
				// While the front-left wheel rolls forward at 1 rpm or more, this brakes all four
				// wheels. Otherwise it clears the brakes and drives the rear wheels backwards, so
				// holding it at a stop reverses.
				if (FL.rpm >= 1) 
				{
					RL.brakeTorque = 500;
					RR.brakeTorque = 500;
					FR.brakeTorque = 350;
					FL.brakeTorque = 350;
				}
				else
				{
					RL.brakeTorque = 0;
					RR.brakeTorque = 0;
					FR.brakeTorque = 0;
					FL.brakeTorque = 0;
					RL.motorTorque = -550;
					RR.motorTorque = -550;				
				}
			}
			else if (this.Brake != null && touch.phase == TouchPhase.Ended)
			{
				RL.brakeTorque = 0;
				RR.brakeTorque = 0;
				FR.brakeTorque = 0;
				FL.brakeTorque = 0;
			}

			if (BOV.volume <= 0.14f) BOV.audio.clip = BOV1; else BOV.audio.clip = BOV2;
			BOV.volume = EngineSound * 0.4f;

			// BOV plays when a finger lifts over the gas control while pitch is above 0.7.
			if (touch.phase == TouchPhase.Ended && Gas.HitTest(touch.position) && audio.pitch > 0.7f)
			BOV.audio.Play();
				
			if (touch.phase == TouchPhase.Began &&  Menu.HitTest(touch.position)) 
			{
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + (ScoreAll / 2));
				PlayerPrefs.Save();
				Application.LoadLevel ("MENU1");
			}
		}

			// Gas at high revs lowers Friction1, which lowers rear grip below and lets the tail
			// slide; the handbrake's 1.5 stays until its release.
			if (Acc && EngineSound > 0.5f && Friction1 != 1.5f)
			{
					Friction1 = 1.7f;
			}
			else if (Friction1 != 1.5f) Friction1 = 6;
			
			curve = RR.sidewaysFriction;
			// Grip falls as speed rises: at 10 m/s with Friction1 6, 13000 / (10 / 6) = 7800. Below
			// 1 m/s the speed counts as 1, so grip stays finite at a standstill.
			curve.extremumValue = 13000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / Friction1);
			RR.sidewaysFriction = curve;
			curve = RL.sidewaysFriction;
			curve.extremumValue = 13000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / Friction1);
			RL.sidewaysFriction = curve;
			
			// The asymptote uses 15000 at the rear with the same speed scaling. With the
			// handbrake's 1.5 at 10 m/s it is 15000 / (10 / 1.5) = 2250, a quarter of the normal
			// 9000.
			curve = RR.sidewaysFriction;
			curve.asymptoteValue = 15000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / Friction1);
			RR.sidewaysFriction = curve;
			curve = RL.sidewaysFriction;
			curve.asymptoteValue = 15000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / Friction1);
			RL.sidewaysFriction = curve;
			
			
			curve = FR.sidewaysFriction;
			curve.extremumValue = 15000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / FrictionF);
			FR.sidewaysFriction = curve;
			curve = FL.sidewaysFriction;
			curve.extremumValue = 15000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / FrictionF);
			FL.sidewaysFriction = curve;
			
			curve = FR.sidewaysFriction;
			curve.asymptoteValue = 25000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / FrictionF);
			FR.sidewaysFriction = curve;
			curve = FL.sidewaysFriction;
			curve.asymptoteValue = 25000 / (Mathf.Max(rigidbody.velocity.magnitude, 1) / FrictionF);
			FL.sidewaysFriction = curve;
	}
}
