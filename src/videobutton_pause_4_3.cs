/*
 * Mouse pause button for the videocontroller4_3 on Target: a press shrinks it to 90% and sends a
 * pause or play action, a release restores its size, and hover plus the paused value 3 set its
 * colour.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class videobutton_pause_4_3 : UnityEngine.MonoBehaviour
{
	private videocontroller4_3 script;

	public GameObject Target;

	public Color highlightColor;

	public int rollover;

	public videobutton_pause_4_3()
	{
		highlightColor = UnityEngine.Color.red;
	}

	public virtual void Start()
	{
		script = (videocontroller4_3)Target.GetComponent("videocontroller4_3");
	}

	public virtual void OnMouseDown()
	{
		renderer.material.color = UnityEngine.Color.green;
		transform.localScale = transform.localScale * 0.9f;
		// Sends 2 only when isplaying is 2, and 1 for any other value.
		script.MovieController((script.isplaying != 2 ? 1 : 2));
	}

	public virtual void OnMouseUp()
	{
		renderer.material.color = UnityEngine.Color.white;
		transform.localScale = transform.localScale / 0.9f;
	}

	public virtual void Update()
	{
		// Runs every frame, so mouse-handler colours last one frame at most. Green only when
		// isplaying is 3.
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
