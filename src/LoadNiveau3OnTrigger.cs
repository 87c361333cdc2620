using UnityEngine;

/// <summary>
/// Loads the scene named in the call when any collider enters this trigger.
/// </summary>
public class LoadNiveau3OnTrigger : MonoBehaviour {
	void OnTriggerEnter(Collider other)
	{
			Application.LoadLevel("Miledex-Cyber-Singul-Niveau3");
	}
}
