/*
 * Replaces, rather than adds to, the velocity of any Player-tagged body entering this trigger,
 * setting it to addVelocity.
 */
using System;

	[System.Serializable]
public class PadControls : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 addVelocity;

	public virtual void OnTriggerEnter(UnityEngine.Collider collider)
	{
		if (collider.tag == "Player")
			collider.gameObject.rigidbody.velocity = addVelocity;
	}
}
