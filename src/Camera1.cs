/*
 * Holds follow-camera settings and, on start, binds car to the object tagged "Centre"; no code
 * here moves the camera.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera1 : MonoBehaviour
{
	public Transform car;

	public float distance = 6.4f;

	public float height = 1.4f;

	public float rotationDamping = 3f;

	public float heightDamping = 2f;

	public float zoomRacio = 0.5f;

	public WheelCollider FL;

	private Vector3 rotationVector;
	
	public virtual void Start()
	{
		car = GameObject.FindGameObjectWithTag("Centre").transform;
	}

	public virtual void Main()
	{
	}
}
