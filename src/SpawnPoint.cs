/*
 * Draws the texGizmoSpawn.psd icon at this object's position among the Scene view gizmos.
 */
using System;

	[System.Serializable]
public class SpawnPoint : UnityEngine.MonoBehaviour
{
	public virtual void OnDrawGizmos()
	{
		UnityEngine.Gizmos.DrawIcon(transform.position, "texGizmoSpawn.psd");
	}
}
