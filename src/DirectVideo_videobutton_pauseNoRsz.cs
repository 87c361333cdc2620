/*
 * Mouse pause button for the DirectVideo_videocontrollerNoRsz on Target: a press shrinks it to 90%
 * and toggles pause, a release restores its size, and hover plus paused state set its colour.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class DirectVideo_videobutton_pauseNoRsz : UnityEngine.MonoBehaviour
{
	private DirectVideo_videocontrollerNoRsz script;

	public GameObject Target;

	public Color highlightColor;

	public int rollover;

	public DirectVideo_videobutton_pauseNoRsz()
	{
		highlightColor = UnityEngine.Color.red;
	}

	public virtual void Start()
	{
		script = (DirectVideo_videocontrollerNoRsz)Target.GetComponent("DirectVideo_videocontrollerNoRsz");
	}

	public virtual void OnMouseDown()
	{
		renderer.material.color = UnityEngine.Color.green;
		transform.localScale = transform.localScale * 0.9f;
		// Pauses when isplaying is 2; any other value sends 1, which resumes a paused (3) movie.
		script.MovieController((script.isplaying != 2 ? 1 : 2));
	}

	public virtual void OnMouseUp()
	{
		renderer.material.color = UnityEngine.Color.white;
		transform.localScale = transform.localScale / 0.9f;
	}

	public virtual void Update()
	{
		// Runs every frame, so the colours set in the mouse handlers last one frame at most. The
		// button is green only while paused (3).
		renderer.material.color = (script.isplaying != 3
				? (rollover == 0
					? UnityEngine.Color.white
					: highlightColor
				)
				: UnityEngine.Color.green
			);
	}

	public virtual void OnMouseEnter()
	{
		rollover = 1;
	}

	public virtual void OnMouseExit()
	{
		rollover = 0;
	}
}
