/*
 * On mouse press, opens the address in siteweb: web players call the page's window.open, and other
 * platforms use Application.OpenURL. siteweb starts empty, so it must be set on the object.
 */
using System;

	[System.Serializable]
public class OpenVarURLEvalJpg : UnityEngine.MonoBehaviour
{
	public string siteweb;

	public OpenVarURLEvalJpg()
	{
		siteweb = string.Empty;
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("livre clique" + siteweb);
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer
			|| UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer)
			UnityEngine.Application.ExternalCall("window.open", siteweb);
		else
		{
			UnityEngine.Debug.Log("livre en mode editeur");
			UnityEngine.Application.OpenURL(siteweb);
		}
	}
}
