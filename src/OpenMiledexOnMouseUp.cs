/*
 * On mouse release, opens a fixed gallery address: web players evaluate window.open in the page,
 * and other platforms call Application.OpenURL.
 */
using System;

	[System.Serializable]
public class OpenMiledexOnMouseUp : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer
			|| UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer)
			UnityEngine.Application.ExternalEval("window.open('http://www.virtual-gallery.example/gallery/');");
		else
			UnityEngine.Application.OpenURL("http://www.virtual-gallery.example/gallery/");
	}
}
