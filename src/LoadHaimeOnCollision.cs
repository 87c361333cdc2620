using UnityEngine;

/// <summary>
/// Loads the scene named in the call as soon as anything collides here.
/// </summary>
public class LoadHaimeOnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("Miledex-Cyber-Singul-Haime");
		}
}
