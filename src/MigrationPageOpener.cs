/*
 * When any collider enters this trigger, asks the hosting web page to open a page in a named
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class MigrationPageOpener : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		string url = "window.open('EMigration-140.html','framecc')";
		UnityEngine.Application.ExternalEval(url);
	}
	
	public virtual void Main()
	{
	}
}
