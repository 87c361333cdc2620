/*
 * Mouse play button for the DirectVideo_videocontrollerNoRsz on Target: the first click wakes the
 * controller and later clicks send MovieController(1), while hover and isplaying choose its
 * colour.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class DirectVideo_videobutton_playNoRsz1 : UnityEngine.MonoBehaviour
{
	private DirectVideo_videocontrollerNoRsz script;

	public GameObject Target;

	public int videochargee;

	public Color highlightColor;

	public int rollover;

	public DirectVideo_videobutton_playNoRsz1()
	{
		highlightColor = UnityEngine.Color.red;
	}

	public virtual void Start()
	{
		script = (DirectVideo_videocontrollerNoRsz)Target.GetComponent("DirectVideo_videocontrollerNoRsz");
		videochargee = 0;
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("appuye sur play");
		// A press scales by 0.9 and the matching release divides by 0.9, so each press and release
		// pair leaves the scale as it was.
		transform.localScale = transform.localScale * 0.9f;
		// Only the first click sends the wake message; waking enables the controller, whose Start
		// then loads the movie.
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleVideo");
			videochargee = 1;
		}
		else
			script.MovieController(1);
	}

	public virtual void OnMouseUp()
	{
		transform.localScale = transform.localScale / 0.9f;
	}

	public virtual void Update()
	{
		// Green in every non-stopped state, including loading (1) and paused (3).
		if (script.isplaying > 0)
			renderer.material.color = UnityEngine.Color.green;
		else
			renderer.material.color = (rollover == 0
					? UnityEngine.Color.white
					: highlightColor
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
