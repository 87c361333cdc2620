using UnityEngine;

/// <summary>
/// Loads the scene named in the call when any collider enters this trigger.
/// </summary>
public class LoadFreeMiledex00OnTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other)
		{
			Application.LoadLevel("00-FreeMiledex");
		}
}
