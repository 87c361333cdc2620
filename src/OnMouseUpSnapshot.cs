/*
 * When the mouse is pressed on this object, saves a screenshot to Screenshot.png.
 */
using System;
using UnityEngine;

[Serializable]
public class OnMouseUpSnapshot : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.CaptureScreenshot("Screenshot.png");
	}
	
	public virtual void Main()
	{
	}
}
