using UnityEngine;

/// <summary>
/// On collision, spawns a copy of objet at this object's position and rotation, then destroys this
/// object.
/// </summary>
public class OnCollideInstantiate : MonoBehaviour{

	public Transform objet;

	void OnCollisionEnter(Collision collision){
			Instantiate(objet,transform.position,transform.rotation);
			Destroy(gameObject);
			}
}
