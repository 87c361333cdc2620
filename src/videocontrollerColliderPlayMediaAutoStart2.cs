/*
 * Wakes the videocontrollerNoRszMedia on Target as soon as this object starts, so the target
 * begins loading without any collider contact.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class videocontrollerColliderPlayMediaAutoStart2 : MonoBehaviour
{
	private videocontrollerNoRszMedia script;

	public GameObject Target;

	public int videochargee;

	public virtual void Start()
	{
		script = (videocontrollerNoRszMedia)Target.GetComponent("videocontrollerNoRszMedia");
		videochargee = 0;
		Debug.Log("appuye sur play");
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleVideo");
			videochargee = 1;
		}
		else
		{
			UnityRuntimeServices.Invoke(script, "videocontrollerNoRszMedia", new object[1] { 1 }, typeof(MonoBehaviour));
		}
	}
}
