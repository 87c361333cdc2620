/*
 * Acts as a stop button for the audiointernecontrol component on Target. A press turns the button
 * green, shrinks it, calls AudioController with 0 and broadcasts EcouteBroadcast with 0 to this
 * object and its children. A release restores the color and size, and hovering shows
 * highlightColor.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class audiointernecontrol_stop : MonoBehaviour
{
	public virtual void Start()
	{
		script = (audiointernecontrol) Target.GetComponent("audiointernecontrol");
	}
	
	public virtual void OnMouseDown()
	{
		renderer.material.color = Color.green;
		transform.localScale = (Vector3) (transform.localScale * 0.9f);
		UnityRuntimeServices.Invoke(script, "AudioController", new object[]{0}, typeof(MonoBehaviour));
		BroadcastMessage("EcouteBroadcast", 0);
	}
	
	public virtual void OnMouseUp()
	{
		renderer.material.color = Color.white;
		// Dividing by 0.9 undoes the press scaling, as long as each press gets a matching release.
		transform.localScale = (Vector3) (transform.localScale / 0.9f);
	}
	
	public virtual void OnMouseEnter()
	{
		renderer.material.color = highlightColor;
	}
	
	public virtual void OnMouseExit()
	{
		renderer.material.color = Color.white;
	}
	
	public virtual void Main()
	{
	}
	
	public audiointernecontrol_stop()
	{
		highlightColor = Color.red;
	}
	
	private audiointernecontrol script;
	public GameObject Target;
	public Color highlightColor;
}
