/*
 * While the Jump button is held, pushes the rigidbody upward by power on each physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class AddForce : MonoBehaviour
{
	public virtual void FixedUpdate()
	{
		if (Input.GetButton("Jump"))
		{
			rigidbody.AddForce(Vector3.up * power);
		}
	}
	
	public virtual void Main()
	{
	}
	
	public AddForce()
	{
		power = 3f;
	}
	
	public float power;
}
