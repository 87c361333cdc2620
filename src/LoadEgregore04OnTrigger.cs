using UnityEngine;

/// <summary>
/// Entering this trigger with any collider loads the scene named in the call.
/// </summary>
public class LoadEgregore04OnTrigger : MonoBehaviour {
void OnTriggerEnter(Collider other)
{
Application.LoadLevel("04-Cybersex-Egregore");
}
}
