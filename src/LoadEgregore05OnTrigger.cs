using UnityEngine;

/// <summary>
/// Loads the scene named in the call on any trigger entry.
/// </summary>
public class LoadEgregore05OnTrigger : MonoBehaviour {

void OnTriggerEnter(Collider other)
{
Application.LoadLevel("05-Cybersex-Egregore");
}
}
