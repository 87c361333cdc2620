/*
 * Shows WindowOn and WindowOff buttons while targetObj is closer than proximity, and a small
 * window at (150, 150) after WindowOn is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class WindowToggleDemo : MonoBehaviour
{
	public GameObject targetObj;

	public float proximity;

	private bool buttonOn;

	private bool windowOn;

	private Rect windowRect;

	public WindowToggleDemo()
	{
		proximity = 3f;
		windowRect = new Rect(150f, 150f, 120f, 50f);
	}

	public virtual void Update()
	{
		float num = Vector3.Distance(targetObj.transform.position, transform.position);
		// At the default 3, a distance of 2.9 enables the buttons and 3.0 disables them.
		if (!(num >= proximity)) buttonOn = true; else buttonOn = false;
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		// Leaving range clears windowOn, so the window starts closed on each return.
		if (buttonOn == flag)
		{
			if (GUI.Button(new Rect(25f, 25f, 100f, 30f), "WindowOn")) windowOn = true;
			if (GUI.Button(new Rect(25f, 100f, 100f, 30f), "WindowOff")) windowOn = false;
			// GUI.Window hands back the rect, stored so the next call reuses it.
			if (windowOn == flag) windowRect = GUI.Window(0, windowRect, WindowFunction, "My Window");
		}
		else windowOn = false;
	}

	public virtual void WindowFunction(int windowID)
	{
	}

	public virtual void Main()
	{
	}
}
