/*
 * Draws an image button and a text button that log when clicked, or logs an error on each OnGUI
 * call while btnTexture is unassigned.
 */
using System;
using UnityEngine;

[Serializable]
public class ImageButtonDemo : MonoBehaviour
{
	public Texture btnTexture;

	public ImageButtonDemo()
	{
	}

	public virtual void OnGUI()
	{
		// Unity's object-to-bool conversion treats an unassigned or destroyed texture as false,
		// and then no buttons are drawn.
		if (!btnTexture) Debug.LogError("Please assign a texture on the inspector"); else
		{
			if (GUI.Button(new Rect(10f, 10f, 50f, 50f), btnTexture)) Debug.Log("Clicked the button with an image");
			if (GUI.Button(new Rect(10f, 70f, 50f, 30f), "Click")) Debug.Log("Clicked the button with text");
		}
	}

	public virtual void Main()
	{
	}
}
