/*
 * Draws one fixed-position IMGUI button and logs a message each time it is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class ClickMessageButton : MonoBehaviour
{
	public ClickMessageButton()
	{
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(10f, 10f, 150f, 100f), "I am a button")) print("You clicked the button!");
	}

	public virtual void Main()
	{
	}
}
