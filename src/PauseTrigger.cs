/*
 * Relays trigger entries to the videocontrollerNoRszXXXX on Target: the first entry wakes it with
 * reveilleVideo, and later entries send action 2, which pauses only while it is playing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PauseTrigger : MonoBehaviour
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
		Debug.Log("appuye sur pause");
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleVideo");
			videochargee = 1;
		}
		else
		{
			UnityRuntimeServices.Invoke(script, "MovieController", new object[1] { 2 }, typeof(MonoBehaviour));
		}
	}
}
