/*
 * On mouse press, opens a fixed address with Application.OpenURL on every platform.
 */
using System;

	[System.Serializable]
public class OpenURLBasic : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.OpenURL("http://www.google.com/");
	}
}
