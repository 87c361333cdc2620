/*
 * Acts as a play button for the audiointernecontrol component on Target. A press shrinks the
 * button and calls AudioController with 1, and a release restores its size. Hovering shows
 * highlightColor, and each frame the button turns green while that component reports playing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class audiointernecontrol_play : MonoBehaviour
{
	public virtual void Start()
	{
		// Update reads script every frame, so Target must carry an audiointernecontrol component.
		script = (audiointernecontrol) Target.GetComponent("audiointernecontrol");
	}
	
	public virtual void OnMouseDown()
	{
		// Shrinking by 0.9 here and dividing by 0.9 on release restore the size only if every
		// press has a matching release.
		transform.localScale = (Vector3) (transform.localScale * 0.9f);
		UnityRuntimeServices.Invoke(script, "AudioController", new object[]{1}, typeof(MonoBehaviour));
	}
	
	public virtual void Update()
	{
		// Because this sets the color every frame, it replaces the hover highlight from
		// OnMouseEnter with green or white.
		if (script.isplaying) 
		{
			renderer.material.color = Color.green;
		}
		else
		{
			renderer.material.color = Color.white;
		}
	}
	
	public virtual void OnMouseUp()
	{
		renderer.material.color = Color.white;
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
	
	public audiointernecontrol_play()
	{
		highlightColor = Color.red;
	}
	
	private audiointernecontrol script;
	public GameObject Target;
	public Color highlightColor;
}
