/*
 * On mouse press, asks the hosting page's JavaScript to open a fixed address in a new window.
 */
using System;

	[System.Serializable]
public class OpenGoogleOnMouseDown : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.ExternalEval("window.open('http://google.com')");
	}
}
