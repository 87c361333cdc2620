/*
 * Trigger toggle for the DirectVideo_videocontrollerNoRsz on Target: a leaving collider pauses a
 * playing movie or resumes or loads it otherwise, and Update shows blue while isplaying is above
 * 0.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class DirectVideoToggleButton : UnityEngine.MonoBehaviour
{
	private DirectVideo_videocontrollerNoRsz script;

	public GameObject Target;

	public Color highlightColor;

	public int rollover;

	public DirectVideoToggleButton()
	{
		highlightColor = UnityEngine.Color.blue;
	}

	public virtual void Start()
	{
		script = (DirectVideo_videocontrollerNoRsz)Target.GetComponent("DirectVideo_videocontrollerNoRsz");
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		renderer.material.color = UnityEngine.Color.green;
		// isplaying 2 sends 2, which pauses and moves the controller to 3; any other value sends
		// 1, which resumes from 3 or loads from 0.
		script.MovieController((script.isplaying != 2 ? 1 : 2));
	}

	public virtual void Update()
	{
		if (script.isplaying > 0)
			renderer.material.color = UnityEngine.Color.blue;
		else
			renderer.material.color = (rollover == 0
					? UnityEngine.Color.white
					: highlightColor
				);
	}
}
