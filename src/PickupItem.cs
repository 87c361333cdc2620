/*
 * When a Player-tagged collider enters, this item is removed and pickupParticle is spawned at its
 * position with no rotation.
 */
using System;

	[System.Serializable]
public class PickupItem : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject pickupParticle;

	public virtual void OnTriggerEnter(UnityEngine.Collider col)
	{
		if (col.tag == "Player")
		{
			// Destroy takes effect at the end of the frame, so the transform is still readable
			// below.
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(pickupParticle, transform.position, UnityEngine.Quaternion.identity);
		}
	}
}
