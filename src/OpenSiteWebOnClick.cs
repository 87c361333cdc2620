/*
 * Opens siteweb through window.open in web players, or OpenURL elsewhere. OnClick is not one of
 * MonoBehaviour's mouse messages, so it runs only when called by name, for example through
 * SendMessage.
 */
using System;

	[System.Serializable]
public class OpenSiteWebOnClick : UnityEngine.MonoBehaviour
{
	public string siteweb;

	public OpenSiteWebOnClick()
	{
		siteweb = string.Empty;
	}

	public virtual void OnClick()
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
