using UnityEngine;

/// <summary>
/// Loads the scene named in the call when any collider enters this trigger.
/// </summary>
public class LoadEgregore02OnTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other)
		{
			Application.LoadLevel("02-Cybersex-Egregore");
		}
}
