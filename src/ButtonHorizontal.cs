/*
 * Serializable settings holder for mouse sensitivity (15) and a default angle range of -360 to
 * 360.
 */
using UnityEngine;
[System.Serializable]
public class ButtonHorizontal {
	public float mouseSensitivity;
	public float minimumAngle;
	public float maximumAngle;
	public ButtonHorizontal() {
		mouseSensitivity = 15.0f;
		minimumAngle = -360.0f;
		maximumAngle = 360.0f;
	}
}
