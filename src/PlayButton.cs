/*
 * Drives and shows the state of a videocontrollerNoRszMedia on Target: on start it shrinks itself
 * and wakes the target, then each frame tints itself by the target's isplaying value and mouse
 * hover.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayButton : MonoBehaviour
{
	private videocontrollerNoRszMedia script;

	public GameObject Target;

	public int videochargee;

	public Color highlightColor;

	public int rollover;

	public virtual void Start()
	{
		script = (videocontrollerNoRszMedia)Target.GetComponent("videocontrollerNoRszMedia");
		videochargee = 0;
		Debug.Log("appuye sur play");
		// Shrinks once to 90%, so a scale of 1 becomes 0.9; nothing in this class restores it.
		transform.localScale = transform.localScale * 0.9f;
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleVideo");
			videochargee = 1;
		}
		else
		{
			UnityRuntimeServices.Invoke(script, "AudioVideoController", new object[1] { 1 }, typeof(MonoBehaviour));
		}
	}

	public virtual void Update()
	{
		// Green covers loading (1), playing (2) and paused (3); otherwise it shows highlightColor
		// (red by default) while hovered, else white.
		if (script.isplaying > 0)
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

	public PlayButton()
	{
		highlightColor = Color.red;
	}
}
