/*
 * Keeps this object under the Car-tagged object each frame, copying its x, z and yaw while keeping
 * its own height.
 */
using System;
using UnityEngine;

[Serializable]
public class Shadow1 : MonoBehaviour
{
	public Transform Car;

	/// <summary>
	/// The lookup runs once and replaces any Car set in the inspector.
	/// </summary>
	public void Start() => Car = GameObject.FindGameObjectWithTag("Car").transform;

	public void Update()
	{
		var positionX = transform.position;
		positionX.x = Car.position.x;
		transform.position = positionX;
		var positionZ = transform.position;
		positionZ.z = Car.position.z;
		transform.position = positionZ;
		var angles = transform.eulerAngles;
		angles.y = Car.eulerAngles.y;
		transform.eulerAngles = angles;
	}
}
