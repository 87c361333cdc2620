using UnityEngine;

/// <summary>
/// Any collision with this object loads the scene named in the call.
/// </summary>
public class LoadFreeMiledex01OnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("01-FreeMiledex");
		}
}
