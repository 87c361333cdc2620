using UnityEngine;

/// <summary>
/// Any collider entering this trigger loads the scene named in the call.
/// </summary>
public class LoadEgregore03OnTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other)
		{
			Application.LoadLevel("03-Cybersex-Egregore");
		}
}
