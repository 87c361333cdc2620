/*
 * Relays trigger entries to the videocontrollerNoRszMedia on Target: the first entry wakes it with
 * reveilleVideo, and later entries send action 1, resuming a paused movie or loading an idle one.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class videocontrollerColliderPlayMediaTrigger : MonoBehaviour
{
	private videocontrollerNoRszMedia script;

	public GameObject Target;

	public int videochargee;

	public virtual void Start()
	{
		script = (videocontrollerNoRszMedia)Target.GetComponent("videocontrollerNoRszMedia");
		videochargee = 0;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("appuye sur play");
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleVideo");
			videochargee = 1;
		}
		else
		{
			UnityRuntimeServices.Invoke(script, "MovieController", new object[1] { 1 }, typeof(MonoBehaviour));
		}
	}
}
