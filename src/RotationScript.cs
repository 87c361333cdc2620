/*
 * Spins the object 0.1 degrees about its Y axis every frame.
 */
using UnityEngine;
[System.Serializable]
public class RotationScript : MonoBehaviour {
	public void Update () {
		transform.Rotate(0f, 0.1f, 0f);
	}
}
