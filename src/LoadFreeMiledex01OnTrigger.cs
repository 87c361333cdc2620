using UnityEngine;

/// <summary>
/// Any collider entering this trigger loads the scene named in the call.
/// </summary>
public class LoadFreeMiledex01OnTrigger : MonoBehaviour {
void OnTriggerEnter(Collider other)
{
Application.LoadLevel("01-FreeMiledex");
}
}
