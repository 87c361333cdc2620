/*
 * When a collider leaves this trigger, toggles the videocontrollerNoRsz_TextDynUrl on Target: it
 * pauses if playing, and otherwise sends action 1, which resumes or loads.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class videocontrollerNoRsz_TextDynUrl_pauseOnTrigger : MonoBehaviour
{
	private videocontrollerNoRsz_TextDynUrl script;

	public GameObject Target;

	public Color highlightColor;

	public int rollover;

	public virtual void Start()
	{
		script = (videocontrollerNoRsz_TextDynUrl)Target.GetComponent("videocontrollerNoRsz_TextDynUrl");
	}

	public virtual void OnTriggerExit(Collider other)
	{
		renderer.material.color = Color.green;
		script.MovieController((script.isplaying != 2) ? 1 : 2);
	}

	public virtual void Update()
	{
		// Update overwrites the green set on exit: the trigger shows blue whenever the target is
		// loading, playing or paused.
		if (script.isplaying > 0)
		{
			renderer.material.color = Color.blue;
		}
		else
		{
			renderer.material.color = ((rollover != 0) ? highlightColor : Color.white);
		}
	}

	public videocontrollerNoRsz_TextDynUrl_pauseOnTrigger()
	{
		highlightColor = Color.blue;
	}
}
