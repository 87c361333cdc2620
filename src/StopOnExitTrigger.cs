/*
 * When a collider leaves this trigger, sends action 0 to the videocontroller on Target, stopping
 * it if it is playing or paused.
 */
using System;
using UnityEngine;

[Serializable]
public class StopOnExitTrigger : MonoBehaviour
{
	public GameObject Target;

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
	}

	public virtual void OnTriggerExit(Collider other)
	{
		videocontroller controller = (videocontroller)Target.GetComponent("videocontroller");
		controller.MovieController(0);
	}
}
