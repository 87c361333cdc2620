using UnityEngine;

/// <summary>
/// Any collision with this object loads the scene named in the call.
/// </summary>
public class LoadNiveau2OnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("Miledex-Cyber-Singul-Niveau2");
		}
}
