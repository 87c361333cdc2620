using UnityEngine;

/// <summary>
/// Loads the scene named in the call on any collision with this object.
/// </summary>
public class LoadFreeMiledex02OnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("02-FreeMiledex");
		}
}
