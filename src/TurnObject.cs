/*
 * Rotates the object by turn per second, stepped in FixedUpdate.
 */
using UnityEngine;
[System.Serializable]
public class TurnObject : MonoBehaviour {
	public Vector3 turn;
	
	public void FixedUpdate () {
		transform.Rotate(turn * Time.deltaTime);
	}
}
