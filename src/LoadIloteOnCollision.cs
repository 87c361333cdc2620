using UnityEngine;

/// <summary>
/// Any collision with this object loads the scene named in the call.
/// </summary>
public class LoadIloteOnCollision : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
		{
			Application.LoadLevel("Miledex-Cyber-Singul-Ilote");
		}
}
