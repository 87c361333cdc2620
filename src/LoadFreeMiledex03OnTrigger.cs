using UnityEngine;

/// <summary>
/// Loads the scene named in the call on any trigger entry.
/// </summary>
public class LoadFreeMiledex03OnTrigger : MonoBehaviour {
void OnTriggerEnter(Collider other)
{
Application.LoadLevel("03-FreeMiledex");
}
}
