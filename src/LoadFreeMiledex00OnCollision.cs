using UnityEngine;

/// <summary>
/// Loads the scene named in the call as soon as anything collides here.
/// </summary>
public class LoadFreeMiledex00OnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("00-FreeMiledex");
		}
}
