/*
 * Mouse stop button for the videocontroller4_3 on Target: a press sends MovieController(0) and
 * shrinks the button, a release restores its size and white colour, and hovering shows
 * highlightColor.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class videobutton_stop_4_3 : UnityEngine.MonoBehaviour
{
	private videocontroller4_3 script;

	public GameObject Target;

	public Color highlightColor;

	public videobutton_stop_4_3()
	{
		highlightColor = UnityEngine.Color.red;
	}

	public virtual void Start()
	{
		// Target must carry a videocontroller4_3, since a press calls it.
		script = (videocontroller4_3)Target.GetComponent("videocontroller4_3");
	}

	public virtual void OnMouseDown()
	{
		renderer.material.color = UnityEngine.Color.green;
		transform.localScale = transform.localScale * 0.9f;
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
