/*
 * Destroys its own GameObject after destroyAfter seconds of accumulated frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyTimerScript : MonoBehaviour
{
	public float destroyAfter = 2;
	
	private float timer;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timer += Time.deltaTime;
		// Fires once timer reaches destroyAfter, equality included.
		if (!(destroyAfter > timer))
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
