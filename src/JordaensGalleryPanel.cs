/*
 * Shows a picture panel while the pointer is over this object's collider, with buttons that choose
 * between two windows showing videoTexture1 or videoTexture2. Mouse callbacks set buttonOn and
 * OnGUI draws from it, applying mySkin first.
 */
using System;
using UnityEngine;

[Serializable]
public class JordaensGalleryPanel : MonoBehaviour
{
	public GUISkin mySkin;

	public Texture2D picture1;

	public Texture2D picture2;

	public GUIStyle customButton;

	public GUIStyle customBox;

	public Texture2D videoTexture1;

	public Texture2D videoTexture2;

	private bool buttonOn;

	private bool windowOn1;

	private bool windowOn2;

	private bool windowOn3;

	private Rect windowRect1;

	private Rect windowRect2;

	private Rect windowRect3;

	public JordaensGalleryPanel()
	{
		windowRect1 = new Rect(20f, 200f, 620f, 470f);
		windowRect2 = new Rect(500f, 190f, 595f, 415f);
		windowRect3 = new Rect(500f, 250f, 595f, 415f);
	}

	/// <summary>
	/// OnMouseOver runs each frame the pointer is over the collider; OnMouseExit runs once when it
	/// leaves.
	/// </summary>
	public virtual void OnMouseOver() => buttonOn = true;

	public virtual void OnMouseExit() => buttonOn = false;

	public virtual void OnGUI()
	{
		bool flag = true;
		GUI.skin = mySkin;
		// The window flags survive mouse exit, so the last chosen window reappears on the next
		// hover.
		if (buttonOn == flag)
		{
			// Every panel button sets both flags, so at most one window is open; picture1 closes
			// both.
			if (GUI.Button(new Rect(500f, 10f, 300f, 150f), picture1, customButton))
			{
				windowOn2 = false;
				windowOn3 = false;
			}
			// The title button opens the window showing videoTexture2.
			if (GUI.Button(new Rect(500f, 165f, 500f, 50f), "Jordaens-(copie) Apollon et Marsyas"))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			// A 5-pixel-high unlabeled button just under the title opens the videoTexture1 window
			// instead.
			if (GUI.Button(new Rect(500f, 205f, 500f, 5f), string.Empty))
			{
				windowOn2 = true;
				windowOn3 = false;
			}
			// The picture2 button's result is not used, so it acts as a framed image; the two
			// windows share ID 0, which is only safe because they are never open together.
			GUI.Button(new Rect(700f, 10f, 300f, 150f), picture2, customBox); if (windowOn2 == flag) windowRect2 = GUI.Window(0, windowRect2, WindowFunction, videoTexture1);
			if (windowOn3 == flag) windowRect3 = GUI.Window(0, windowRect3, WindowFunction, videoTexture2);
		}
	}

	public virtual void WindowFunction(int windowID)
	{
	}

	public virtual void Main()
	{
	}
}
