/*
 * On each Fire1 press, clones the rocket prefab at this object's position and rotation and
 * launches it along its forward direction at speed units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class RocketLauncher : MonoBehaviour
{
	public virtual void FireRocket()
	{
		Rigidbody rocketClone = (Rigidbody) UnityEngine.Object.Instantiate(rocket, transform.position, transform.rotation);
		rocketClone.velocity = transform.forward * speed;
	}
	
	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			FireRocket();
		}
	}
	
	public virtual void Main()
	{
	}
	
	public RocketLauncher()
	{
		speed = 10f;
	}
	
	public Rigidbody rocket;
	public float speed;
}
