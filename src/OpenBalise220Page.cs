/*
 * On a click, opens the balise-220 page: in the web player through the hosting page's window.open,
 * and on other platforms through the system browser.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenBalise220Page : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (UnityEngine.Application.platform == RuntimePlatform.WindowsWebPlayer || UnityEngine.Application.platform == RuntimePlatform.OSXWebPlayer)
		{
			UnityEngine.Application.ExternalEval("window.open('http://exhibit.example/perso/html/balise-220.html');");
		}
		else
		{
			Application.OpenURL("http://exhibit.example/perso/html/balise-220.html");
		}
	}
	
	public virtual void Main()
	{
	}
}
