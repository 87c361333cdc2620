/*
 * When any collider leaves this trigger, the audiovideocontroller_TextDynUrl on Target is paused
 * if playing and otherwise sent action 1. Update colors this object blue while the controller is
 * past idle, else white or highlightColor.
 */
using System;

[Serializable]
public class audiovideocontroller_TextDynUrl_pauseNrz_OnTrigger : UnityEngine.MonoBehaviour
{
	private audiovideocontroller_TextDynUrl script;
	public UnityEngine.GameObject Target;
	public UnityEngine.Transform objet;
	public UnityEngine.Color highlightColor = UnityEngine.Color.blue;
	public int rollover;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (audiovideocontroller_TextDynUrl)(object)Target.GetComponent("audiovideocontroller_TextDynUrl");
	}
	
	public virtual /*UnityEngine.*/void OnTriggerExit(UnityEngine.Collider other)
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.green;
		// Action 1 resumes from 3, loads from 0 and does nothing while loading.
		script.AudioVideoController(script.isplaying != 2 ? 1 : 2);
	}
	
	public virtual /*UnityEngine.*/void Update()
	{
		if (script.isplaying > 0)
		{
			((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.blue;
		}
		else
		{
			((UnityEngine.Component)this).renderer.material.color = (rollover == 0 ? UnityEngine.Color.white : highlightColor);
		}
	}
}
