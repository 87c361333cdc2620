/*
 * On mouse release, opens a fixed image address: web players evaluate a window.open call in the
 * page, and other platforms use Application.OpenURL.
 */
using System;

	[System.Serializable]
public class OpenEvalURLjpg : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer
			|| UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer)
			UnityEngine.Application.ExternalEval("window.open('http://www.media-library.example/Media/SI2/si2-ia-18.jpg');");
		else
			UnityEngine.Application.OpenURL("http://www.media-library.example/Media/SI2/si2-ia-18.jpg");
	}
}
