/*
 * Mouse play button for the videocontroller4_3 on Target: the first click sends reveilleVideo and
 * later clicks call MovieController(1), while hover and isplaying choose its colour.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class videobutton_play_4_3 : UnityEngine.MonoBehaviour
{
	private videocontroller4_3 script;

	public GameObject Target;

	public int videochargee;

	public Color highlightColor;

	public int rollover;

	public videobutton_play_4_3()
	{
		highlightColor = UnityEngine.Color.red;
	}

	public virtual void Start()
	{
		script = (videocontroller4_3)Target.GetComponent("videocontroller4_3");
		videochargee = 0;
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("appuye sur play");
		// A press scales by 0.9 and the matching release divides by 0.9, restoring the size after
		// each click.
		transform.localScale = transform.localScale * 0.9f;
		// videochargee is 0 only until the first click, so the wake message goes out once per
		// button.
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
		// Green whenever isplaying is above 0; otherwise red while hovered and white when not.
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
