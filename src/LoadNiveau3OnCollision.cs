using UnityEngine;

/// <summary>
/// Loads the scene named in the call on any collision with this object.
/// </summary>
public class LoadNiveau3OnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("Miledex-Cyber-Singul-Niveau3");
		}
}
