/*
 * Acts as a button for the audiointernecontrol script on Target. A press shrinks it to 90 percent,
 * turns it green and asks that script to pause if it is playing or to play if not, and release
 * restores white and full size. Start must find the script on Target before any click or Update.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class audiointernecontrol_pause : MonoBehaviour
{
	public GameObject Target;
	public int rollover;
	private audiointernecontrol script;
	public Color highlightColor;
	public audiointernecontrol_pause() : base()
	{
		this.highlightColor = Color.red;
	}
	public virtual void Start()
	{
		this.script = (audiointernecontrol)this.Target.GetComponent("audiointernecontrol");
	}
	public virtual void OnMouseDown()
	{
		this.renderer.material.color = Color.green;
		this.transform.localScale = this.transform.localScale * 0.9f;
		// The call is made by name with 2 when isplaying is true and 1 otherwise, matching the
		// pause and play cases of AudioController.
		UnityRuntimeServices.Invoke(this.script, "AudioController", new object[]
		{
			this.script.isplaying ? (2) : (1)
		}, typeof(MonoBehaviour));
	}
	public virtual void OnMouseUp()
	{
		this.renderer.material.color = Color.white;
		this.transform.localScale = this.transform.localScale / 0.9f;
	}
	public virtual void Update()
	{
		// rollover, set by the mouse enter and exit handlers, selects white when 0 and
		// highlightColor when 1.
		this.renderer.material.color = RuntimeServices.EqualityOperator(this.script.isplaying, 3) ? (Color.green) : (this.rollover == 0) ? (Color.white) : this.highlightColor;
	}
	public virtual void OnMouseEnter()
	{
		this.rollover = 1;
	}
	public virtual void OnMouseExit()
	{
		this.rollover = 0;
	}
	public virtual void Main()
	{
	}
}
