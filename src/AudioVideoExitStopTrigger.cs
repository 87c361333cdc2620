/*
 * When any collider leaves this trigger, action 0 goes to the audiovideocontroller on Target; the
 * controller ignores it while idle or loading, so only playing or paused media stops.
 */
using System;

[Serializable]
public class AudioVideoExitStopTrigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Target;
	public virtual /*UnityEngine.*/void Update()
	{
	}
	
	public virtual /*UnityEngine.*/void OnTriggerEnter(UnityEngine.Collider other)
	{
	}
	
	public virtual /*UnityEngine.*/void OnTriggerExit(UnityEngine.Collider other)
	{
		audiovideocontroller a = null;
		a = (audiovideocontroller)(object)Target.GetComponent("audiovideocontroller");
		a.AudioVideoController(0);
	}
}
