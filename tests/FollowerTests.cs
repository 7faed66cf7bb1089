/*
 * Places the tagged car and centre by hand and runs one frame. It checks that the follower,
 * shadow, camera and FollowTransform take their places from them, and that the smoke puff is
 * destroyed after about 100 frames.
 */
using UnityEngine;
using Xunit;

public class FollowerTests
{
	[Fact]
	public void FollowersTrackTheCarAndTheSmokePuffGoesAfterItsTime()
	{
		var play = new Play().Load("Track1");
		var car = GameObject.FindGameObjectWithTag("Car").transform;
		var centre = GameObject.FindGameObjectWithTag("Centre").transform;
		car.position = new Vector3(10, 0, 20);
		car.eulerAngles = new Vector3(0, 90, 0);
		centre.position = new Vector3(1, 2, 3);
		play.Run("");
		var follower = Play.Find<AutoSteering>();
		// Vector3 == allows a 1e-5 difference.
		Assert.True(follower.transform.position == new Vector3(2, 0, 0));
		// 21.8° is atan2(8, 20), the yaw from (2,0,0) toward the car at (10,0,20).
		Assert.Equal(21.8f, follower.AutoAngle.eulerAngles.y, 2);
		Assert.Equal(follower.transform.eulerAngles.y, follower.AutoAngle.eulerAngles.y);
		var shadow = Play.Find<Shadow1>().transform;
		Assert.Equal((10f, 20f, 90f), (shadow.position.x, shadow.position.z, shadow.eulerAngles.y));
		Assert.Same(centre, Play.Find<Camera1>().car);
		Assert.True(Play.Find<FollowTransform>().transform.position == centre.position);
		play.Run("wait 98");
		// After 99 frames since the load, the puff remains; two frames later, at 2 s of 0.02 s
		// steps, it is gone.
		Assert.Single(Object.FindObjectsOfType<DestroyTimerScript>());
		play.Run("wait 2");
		Assert.Empty(Object.FindObjectsOfType<DestroyTimerScript>());
	}
}
