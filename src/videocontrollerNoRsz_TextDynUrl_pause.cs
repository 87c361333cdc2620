/*
 * A press button for the videocontrollerNoRsz_TextDynUrl on Target: a click pauses a playing movie
 * and otherwise sends action 1, and the button stays green while the movie is paused.
 */
using System;
using UnityEngine;

[Serializable]
public class videocontrollerNoRsz_TextDynUrl_pause : MonoBehaviour
{
	private videocontrollerNoRsz_TextDynUrl script;

	public GameObject Target;

	public Color highlightColor;

	public int rollover;

	public virtual void Start()
	{
		script = (videocontrollerNoRsz_TextDynUrl)Target.GetComponent("videocontrollerNoRsz_TextDynUrl");
	}

	public virtual void OnMouseDown()
	{
		renderer.material.color = Color.green;
		// A press shrinks by 0.9 and the release divides by 0.9, so a scale of 1 goes to 0.9 and
		// back to 1.
		transform.localScale = transform.localScale * 0.9f;
		script.MovieController((script.isplaying != 2) ? 1 : 2);
	}

	public virtual void OnMouseUp()
	{
		renderer.material.color = Color.white;
		transform.localScale = transform.localScale / 0.9f;
	}

	public virtual void Update()
	{
		if (script.isplaying == 3)
		{
			renderer.material.color = Color.green;
		}
		else
		{
			renderer.material.color = ((rollover != 0) ? highlightColor : Color.white);
		}
	}

	public virtual void OnMouseEnter()
	{
		rollover = 1;
	}

	public virtual void OnMouseExit()
	{
		rollover = 0;
	}

	public videocontrollerNoRsz_TextDynUrl_pause()
	{
		highlightColor = Color.red;
	}
}
