/*
 * Relays trigger entries to the videocontrollerNoRszXXXX on Target: the first entry wakes it with
 * reveilleVideo, and later entries send action 1, resuming a paused movie or loading an idle one.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayTrigger : MonoBehaviour
{
	private videocontrollerNoRszXXXX script;

	public GameObject Target;

	public int videochargee;

	public virtual void Start()
	{
		script = (videocontrollerNoRszXXXX)Target.GetComponent("videocontrollerNoRszXXXX");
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
