using System;
using UnityEngine;

[Serializable]
public class AutoSteering : MonoBehaviour
{
	public Transform car;

	public Transform AutoAngle;

	public virtual void Start()
	{
		car = GameObject.FindGameObjectWithTag("Car").transform;
	}

	public virtual void FixedUpdate()
	{
		// Each axis moves 20% of the remaining gap per physics step, so the follower trails the
		// car smoothly instead of snapping; at the fixed 0.02 s step the gap shrinks to 0.8^50 of
		// itself per second.
		float num = Mathf.Lerp(transform.position.x, car.position.x, 0.2f);
		Vector3 vector = transform.position;
		vector.x = num;
		transform.position = vector;
		float num2 = Mathf.Lerp(transform.position.y, car.position.y, 0.2f);
		Vector3 vector2 = transform.position;
		vector2.y = num2;
		transform.position = vector2;
		float num3 = Mathf.Lerp(transform.position.z, car.position.z, 0.2f);
		Vector3 vector3 = transform.position;
		vector3.z = num3;
		transform.position = vector3;
		// Only the yaw from LookAt is copied to AutoAngle, so its pitch and roll stay as they
		// were.
		transform.LookAt(car);
		float y = transform.eulerAngles.y;
		Vector3 vector4 = AutoAngle.eulerAngles;
		vector4.y = y;
		AutoAngle.eulerAngles = vector4;
	}

	public virtual void Main()
	{
	}
}
