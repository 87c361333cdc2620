/*
 * Serializable settings holder for mouse sensitivity (15) and a default angle range of -60 to 60.
 */
using UnityEngine;
[System.Serializable]
public class ButtonVertical {
	public float mouseSensitivity;
	public float minimumAngle;
	public float maximumAngle;
	public ButtonVertical() {
		mouseSensitivity = 15.0f;
		minimumAngle = -60.0f;
		maximumAngle = 60.0f;
	}
}
