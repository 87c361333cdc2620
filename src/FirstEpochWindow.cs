/*
 * Update checks the distance from targetObj to this object, and OnGUI shows two buttons while it
 * is under proximity, with the first opening a titled window and the second closing it.
 */
using System;
using UnityEngine;

[Serializable]
public class FirstEpochWindow : MonoBehaviour
{
	public GameObject targetObj;

	public float proximity;

	private bool buttonOn;

	private bool windowOn;

	private Rect windowRect;

	public FirstEpochWindow()
	{
		proximity = 3f;
		windowRect = new Rect(1000f, 150f, 500f, 500f);
	}

	public virtual void Update()
	{
		float num = Vector3.Distance(targetObj.transform.position, transform.position);
		// A distance of 2.9 enables the buttons at the default 3; exactly 3 or more disables them.
		if (!(num >= proximity)) buttonOn = true; else buttonOn = false;
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		// Out of range, windowOn is reset, so the window does not reappear by itself when the
		// player returns.
		if (buttonOn == flag)
		{
			if (GUI.Button(new Rect(500f, 25f, 500f, 30f), "1re Epoque")) windowOn = true;
			if (GUI.Button(new Rect(500f, 50f, 500f, 30f), "Physique Chimie")) windowOn = false;
			if (windowOn == flag) windowRect = GUI.Window(0, windowRect, WindowFunction, "Les structures atomiques contiennent de l'information");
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
