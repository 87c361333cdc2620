/*
 * Moves the object through its CharacterController from player input each physics step, adding
 * jumps and gravity that builds up over time.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalkerMileDex : MonoBehaviour
{
	public float speed;

	public float jumpSpeed;

	public float gravity;

	private Vector3 moveDirection;

	private bool grounded;

	public FPSWalkerMileDex()
	{
		speed = 5f;
		jumpSpeed = 8f;
		gravity = 20f;
		moveDirection = Vector3.zero;
	}

	public virtual void FixedUpdate()
	{
		// Input only steers while grounded, so in the air moveDirection keeps the horizontal
		// velocity it had at takeoff.
		if (grounded)
		{
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			if (Input.GetButton("Jump")) moveDirection.y = jumpSpeed;
		}
		// With a 0.02 s step, y loses 0.4 per step, so a jump speed of 8 falls to zero after 20
		// steps.
		moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		CollisionFlags collisionFlags = characterController.Move(moveDirection * Time.deltaTime);
		// The flag set from this Move decides whether input applies on the next step; it starts
		// false, so the first step only falls.
		grounded = (collisionFlags & CollisionFlags.CollidedBelow) != 0;
	}

	public virtual void Main()
	{
	}
}
