/*
 * Draws three fixed help labels at the top left on every GUI pass, 20 pixels apart in
 * 300-pixel-wide rows.
 */
using System;

	[System.Serializable]
public class GuiText : UnityEngine.MonoBehaviour
{
	public virtual void OnGUI()
	{
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 10, 300, 20), "Use the WASD keys  to move");
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 30, 300, 20), "Hold 'Shift' to run");
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 50, 300, 20), "Press the keys 1-9 to test extra animations");
	}
}
