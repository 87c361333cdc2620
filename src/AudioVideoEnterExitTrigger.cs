/*
 * Relays trigger contact to the audiovideocontroller on Target. Entering sends action 1, which
 * loads when the controller is idle or resumes when it is paused. Leaving sends action 0, which
 * stops only a playing or paused controller.
 */
using System;

[Serializable]
public class AudioVideoEnterExitTrigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Target;
	public virtual /*UnityEngine.*/void Update()
	{
	}
	
	public virtual /*UnityEngine.*/void OnTriggerEnter(UnityEngine.Collider other)
	{
		UnityEngine.Debug.Log("appuye sur play");
		audiovideocontroller a = null;
		a = (audiovideocontroller)(object)Target.GetComponent("audiovideocontroller");
		a.AudioVideoController(1);
	}
	
	public virtual /*UnityEngine.*/void OnTriggerExit(UnityEngine.Collider other)
	{
		UnityEngine.Debug.Log("appuye sur stop");
		audiovideocontroller a = null;
		a = (audiovideocontroller)(object)Target.GetComponent("audiovideocontroller");
		a.AudioVideoController(0);
	}
}
