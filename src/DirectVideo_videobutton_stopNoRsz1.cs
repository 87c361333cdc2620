/*
 * Mouse stop button for the DirectVideo_videocontrollerNoRsz on Target: a press sends action 0 and
 * shrinks the button, a release restores its size and white colour, and hovering shows
 * highlightColor.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class DirectVideo_videobutton_stopNoRsz1 : UnityEngine.MonoBehaviour
{
	private DirectVideo_videocontrollerNoRsz script;

	public GameObject Target;

	public Color highlightColor;

	public DirectVideo_videobutton_stopNoRsz1()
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
		// Action 0 stops only when isplaying is 2 or 3, so a press during loading (1) has no
		// effect.
		script.MovieController(0);
	}

	public virtual void OnMouseUp()
	{
		renderer.material.color = UnityEngine.Color.white;
		transform.localScale = transform.localScale / 0.9f;
	}

	public virtual void OnMouseEnter()
	{
		renderer.material.color = highlightColor;
	}

	public virtual void OnMouseExit()
	{
		renderer.material.color = UnityEngine.Color.white;
	}
}
