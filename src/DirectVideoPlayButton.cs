/*
 * Trigger play button for the DirectVideo_videocontrollerNoRsz on Target. The first collider entry
 * sends reveilleVideo, which enables the controller so that its Start begins loading. Later
 * entries call MovieController(1), and Update colours the button from isplaying.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class DirectVideoPlayButton : UnityEngine.MonoBehaviour
{
	private DirectVideo_videocontrollerNoRsz script;

	public GameObject Target;

	public int videochargee;

	public Color highlightColor;

	public int rollover;

	public DirectVideoPlayButton()
	{
		highlightColor = UnityEngine.Color.red;
	}

	public virtual void Start()
	{
		script = (DirectVideo_videocontrollerNoRsz)Target.GetComponent("DirectVideo_videocontrollerNoRsz");
		videochargee = 0;
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		UnityEngine.Debug.Log("appuye sur play");
		// videochargee is 0 only until the first touch, so the wake message is sent once per
		// button.
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleVideo");
			videochargee = 1;
			rollover = 1;
		}
		else
		{
			// Action 1 resumes from 3 or loads from 0, and does nothing while the controller is at
			// 1 or 2.
			script.MovieController(1);
			rollover = 0;
		}
	}

	public virtual void OnMouseUp()
	{
	}

	public virtual void Update()
	{
		if (script.isplaying > 0)
			renderer.material.color = UnityEngine.Color.green;
		else
			renderer.material.color = (rollover == 0
					? UnityEngine.Color.white
					: highlightColor
				);
	}
}
