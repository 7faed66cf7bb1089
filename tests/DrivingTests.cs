/*
 * Drives the Track1 scene through Play with touches, tilt and host-set speed and rpm. It checks
 * how the car script turns them into wheel torques, steering, gear flags, engine pitch, drift
 * score, money banked and rev-limit braking.
 */
using UnityEngine;
using Xunit;

public class DrivingTests
{
	[Fact]
	public void GasBrakeAndHandbrakeActWhileHeld()
	{
		var play = new Play();
		// Torque is written before the scene loads, so the car's Start can already read it.
		PlayerPrefs.SetInt("Torque", 100);
		play.Load("Track1").Run("Stationary 680 60");
		var car = Play.Find<WRX>();
		Assert.Equal((1900f, 1900f), (car.RL.motorTorque, car.RR.motorTorque));
		// At speed 5 the touch at 540,60 brakes rather than reverses: motor torque 0 and brake
		// torques of 500 and 350.
		play.Run("Ended 680 60", "car 5 100", "Stationary 540 60");
		Assert.Equal((0f, 500f, 350f), (car.RL.motorTorque, car.RL.brakeTorque, car.FL.brakeTorque));
		// At speed 0 the same touch gives -550 motor torque with no braking.
		play.Run("Ended 540 60", "car 0 0", "Stationary 540 60");
		Assert.Equal((-550f, 0f, 0f), (car.RL.motorTorque, car.RL.brakeTorque, car.FL.brakeTorque));
		play.Run("Ended 540 60", "Stationary 680 200");
		Assert.Equal((1000f, 1000f), (car.RL.brakeTorque, car.RR.brakeTorque));
	}

	[Fact]
	public void GearFollowsTheRearWheelRpmAndSetsTheEnginePitch()
	{
		var play = new Play().Load("Track1");
		var car = Play.Find<WRX>();
		// Gear is the index of the one true flag among GearRBool and Gear1Bool to Gear5Bool. Gears
		// change at 600, 950, 1150 and 1300 rpm, and any negative rpm gives index 0; for example,
		// 949 gives 2.
		foreach (var (rpm, gear) in new[] { (0, 1), (599, 1), (600, 2), (949, 2), (950, 3), (1149, 3), (1150, 4), (1299, 4), (1300, 5), (-1, 0) })
		{
			play.Run("car 0 " + rpm, "");
			Assert.Equal(gear, System.Array.IndexOf(new[] { car.GearRBool, car.Gear1Bool, car.Gear2Bool, car.Gear3Bool, car.Gear4Bool, car.Gear5Bool }, true));
		}
		play.Run("car 0 1300", "Stationary 680 60", "wait 100");
		// After 100 held frames at 1300 rpm the pitch is 1300 / 1550 / 1.45, about 0.578.
		Assert.Equal(1300 / 1550f / 1.45f, car.audio.pitch, 3);
	}

	[Fact]
	public void TiltSteersMixedWithTheAutoAngleByStabilization()
	{
		var play = new Play();
		PlayerPrefs.SetFloat("Stabilization", 450);
		// Two hundred frames of 0.02 s, that is 4 s, let tilt 0.5 settle to a 20° steer with
		// Stabilization 450.
		play.Load("Track1").Run("tilt 0.5", "wait 200");
		var car = Play.Find<WRX>();
		Assert.Equal(20f, car.FL.steerAngle, 2);
		PlayerPrefs.SetFloat("Stabilization", 0);
		play.Run("tilt 1", "wait 100");
		Assert.Equal((55f, 55f), (car.FL.steerAngle, car.FR.steerAngle));
	}

	[Fact]
	public void DriftingFromTheMenuScoresAndRestartOrMenuBankHalf()
	{
		// Start, then Freestyle, then a hold on the map loads Track1. Each load happens at the end
		// of its frame, so the later lines act on the new scene. Speed 3 scores nothing.
		var play = new Play().Load("MENU1").Run("Began 270 230", "Began 210 70", "Stationary 20 370", "Stationary 680 60", "tilt 0.5", "car 3 500", "wait 30");
		var car = Play.Find<WRX>();
		Assert.Equal(0, car.ScoreAll);
		play.Run("car 20 500", "wait 10");
		Assert.Equal((200, 200), (car.ScoreNow, car.ScoreAll));
		Assert.Contains("DRIFT black\n180 red\nScore : 180 white", play.Screen.ReplaceLineEndings("\n"));
		play.Run("tilt 0", "wait 50");
		Assert.Equal(0, car.ScoreNow);
		Assert.DoesNotContain("DRIFT", play.Screen);
		// Half the total, in integer division.
		var banked = car.ScoreAll / 2;
		play.Run("Began 690 400");
		// The tap at 690,400 reloads Track1 (scene 3) and banks half the score as Money.
		Assert.Equal((3, banked), (Application.loadedLevel, PlayerPrefs.GetInt("Money")));
		Play.Find<WRX>().ScoreAll = 1000;
		play.Run("Began 20 370");
		// The tap at 20,370 returns to MENU1 and banks 1000 / 2 = 500 more.
		Assert.Equal((0, banked + 500), (Application.loadedLevel, PlayerPrefs.GetInt("Money")));
	}

	[Fact]
	public void RevLimiterBrakesTheRearWheelsFrom2800Rpm()
	{
		var play = new Play().Load("Track1");
		var car = Play.Find<WRX>();
		// The rev limit brakes with 700 from 2800 rpm up, and with 1000 from -400 rpm down; it
		// does not brake at 2799 or -399.
		foreach (var (rpm, brake) in new[] { (2800, 700f), (2799, 0f), (-399, 0f), (-400, 1000f) })
		{
			play.Run("car 0 " + rpm, "");
			Assert.Equal((brake, brake), (car.RL.brakeTorque, car.RR.brakeTorque));
		}
	}
}
