using UnityEngine;

/// <summary>
/// Anything colliding with this object loads the scene named in the call.
/// </summary>
public class LoadMeninesOnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("Miledex-Cyber-Singul-Menines");
		}
}
