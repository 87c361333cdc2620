using UnityEngine;

/// <summary>
/// Clicking this object's collider loads the scene named in the call.
/// </summary>
public class OnMouseLevel : MonoBehaviour {

	void OnMouseDown(){
		Application.LoadLevel("SomeLevel");
		}

}
