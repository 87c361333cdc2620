/*
 * Chases the object tagged Player across the ground plane, damages it at close range, then pauses.
 * Update switches between a chase step and a one-second wait after each hit; ismoving and attaking
 * hold that state between frames.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FollowPlayer : MonoBehaviour
{
	public virtual void Start()
	{
		target = (GameObject) GameObject.FindWithTag("Player");
		ismoving = true;
	}
	
	public virtual void Update()
	{
		// After a hit, adds up elapsed time; once it passes one second, the chase resumes and the
		// timer resets.
		if (!ismoving)
		{
			attaking += Time.deltaTime;
			if (!(attaking <= 1))
			{
				ismoving = true;
				attaking = 0;
			}
			return;
		}
		if (target)
		{
			// ChasePlayer does all its work before its single yield, so each frame's coroutine
			// runs one chase step at once.
			StartCoroutine_Auto(ChasePlayer(target));
		}
	}
	
	public virtual IEnumerator ChasePlayer(GameObject target)
	{
		Vector3 direction = target.transform.position - transform.position;
		// Zeroing y keeps both the turn and the movement horizontal.
		direction.y = 0;
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3 * Time.deltaTime);
		transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		// The dot product scales speed by how well the facing matches the target: 1 when facing
		// it, 0 when it is beside or behind, so the enemy turns before advancing.
		float speedModifier = Vector3.Dot(forward, direction.normalized);
		speedModifier = Mathf.Clamp01(speedModifier);
		if (Vector3.Distance(transform.position, target.transform.position) < 1.5f)
		{
			ismoving = false;
			// Within 1.5 units, stops for the pause and sends ApplyDamage with 5; a missing
			// receiver is not an error.
			target.SendMessageUpwards("ApplyDamage", 5, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			direction = forward * enemyvelocity * speedModifier;
			if ((bool) ((CharacterController) GetComponent(typeof(CharacterController))))
			{
				((CharacterController) GetComponent(typeof(CharacterController))).SimpleMove(direction);
			}
			else
			{
				rigidbody.velocity = direction;
				Vector3 velocity = rigidbody.velocity;
				// Without a CharacterController, drives the rigidbody and forces its vertical
				// speed to -1.
				velocity.y = -1;
				rigidbody.velocity = velocity;
			}
		}
		yield return null;
	}
	
	public virtual void Main()
	{
	}
	
	public FollowPlayer()
	{
		enemyvelocity = 5;
	}
	
	private bool ismoving;
	private GameObject target;
	public int enemyvelocity;
	private float attaking;
}
