/*
 * On mouse press, opens the address in siteweb. Web players pass OpenURL a javascript: link that
 * wraps window.open around siteweb, and other platforms open siteweb directly. siteweb starts
 * empty and must be set on the object.
 */
using System;

	[System.Serializable]
public class OpenSiteWebLinkOnMouseDown : UnityEngine.MonoBehaviour
{
	public string siteweb;

	public OpenSiteWebLinkOnMouseDown()
	{
		siteweb = string.Empty;
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("livre clique" + siteweb);
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer
			|| UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer)
			UnityEngine.Application.OpenURL("javascript:void(window.open('" + siteweb + "'))");
		else
		{
			UnityEngine.Debug.Log("livre en mode editeur");
			UnityEngine.Application.OpenURL(siteweb);
		}
	}
}
