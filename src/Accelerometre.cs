/*
 * Moves the object each frame by device tilt. Accelerometer y becomes negative x and accelerometer
 * x becomes z; the result is capped at unit length, then scaled by frame time and speed.
 */
using System;
using UnityEngine;

[Serializable]
public class Accelerometre : MonoBehaviour
{
	public virtual void Update()
	{
		Vector3 dir = Vector3.zero;
		dir.x = -Input.acceleration.y;
		dir.z = Input.acceleration.x;
		if (dir.sqrMagnitude > 1)
		{
			dir.Normalize();
		}
		dir *= Time.deltaTime;
		transform.Translate(dir * speed);
	}
	
	public virtual void Main()
	{
	}
	
	public Accelerometre()
	{
		speed = 10f;
	}
	
	public float speed;
}
