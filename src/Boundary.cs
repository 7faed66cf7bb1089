/*
 * Holds a serializable 2D range as min and max vectors, both zero by default.
 */
using System;
using UnityEngine;

[Serializable]
public class Boundary
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
