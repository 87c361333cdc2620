using UnityEngine;

/// <summary>
/// Anything colliding with this object loads the scene named in the call.
/// </summary>
public class LoadFreeMiledex03OnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("03-FreeMiledex");
		}
}
