/*
 * Pushes a rigidbody from the Horizontal and Vertical input axes, relative to the main camera,
 * with an impulse every physics step. Respawn moves it back to the SpawnPoint object.
 */
using System;

	[System.Serializable]
public class PlayerControls : UnityEngine.MonoBehaviour
{
	public float speed;

	private UnityEngine.Vector3 camForward;

	private UnityEngine.Vector3 camRight;

	private UnityEngine.Vector3 translate;

	private UnityEngine.Transform spawnPoint;

	private UnityEngine.Transform camTransform;

	public virtual void Awake()
	{
		// Needs an object named SpawnPoint and a camera tagged MainCamera in the scene.
		spawnPoint = UnityEngine.GameObject.Find("SpawnPoint").transform;
		camTransform = UnityEngine.Camera.main.transform;
	}

	public virtual void FixedUpdate()
	{
		camForward = camTransform.TransformDirection(UnityEngine.Vector3.forward);
		camRight = camTransform.TransformDirection(UnityEngine.Vector3.right);
		translate.x = UnityEngine.Input.GetAxis("Horizontal") * speed;
		translate.z = UnityEngine.Input.GetAxis("Vertical") * speed;
		// Impulses add momentum every step; for example, full Vertical input with speed 2 adds 2
		// units along the camera's forward per FixedUpdate.
		rigidbody.AddForceAtPosition(camForward * translate.z, transform.position, UnityEngine.ForceMode.Impulse);
		rigidbody.AddForceAtPosition(camRight * translate.x, transform.position, UnityEngine.ForceMode.Impulse);
	}

	public virtual void Respawn()
	{
		rigidbody.Sleep();
		transform.position = spawnPoint.position;
	}
}
