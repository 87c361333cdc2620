/*
 * When any collider leaves this trigger, the Audiocontroller component found by name on Target
 * receives MovieController(0).
 */
using System;

[Serializable]
public class AudioStopTrigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Target;
	public virtual /*UnityEngine.*/void OnTriggerExit(UnityEngine.Collider other)
	{
		Audiocontroller a = null;
		a = (Audiocontroller)(object)Target.GetComponent("Audiocontroller");
		a.MovieController(0);
	}
}
