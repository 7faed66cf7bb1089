/*
 * Each physics step eases this object toward the object tagged "Car", turns it to face the car,
 * and copies its yaw onto AutoAngle.
 */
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
		Vector3 vector = transform.position;
		// Factor 0.2 leaves 80% of the gap each step: a 10-unit gap becomes 8, then 6.4.
		vector.x = Mathf.Lerp(transform.position.x, car.position.x, 0.2f);
		transform.position = vector;
		Vector3 vector2 = transform.position;
		vector2.y = Mathf.Lerp(transform.position.y, car.position.y, 0.2f);
		transform.position = vector2;
		Vector3 vector3 = transform.position;
		vector3.z = Mathf.Lerp(transform.position.z, car.position.z, 0.2f);
		transform.position = vector3;
		transform.LookAt(car);
		Vector3 vector4 = AutoAngle.eulerAngles;
		vector4.y = transform.eulerAngles.y;
		AutoAngle.eulerAngles = vector4;
	}

	public virtual void Main()
	{
	}
}
