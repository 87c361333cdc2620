/*
 * Click-driven play button for the audiovideocontroller_TextDynUrl on Target. The first press only
 * sends reveilleAudioVideo, because enabling the controller lets its Start begin loading; later
 * presses send action 1. The button shrinks to 90% while held and shows the controller's state by
 * color.
 */
using System;

[Serializable]
public class audiovideocontroller_TextDynUrl_play : UnityEngine.MonoBehaviour
{
	private audiovideocontroller_TextDynUrl script;
	public UnityEngine.GameObject Target;
	public int videochargee;
	public UnityEngine.Color highlightColor = UnityEngine.Color.red;
	public int rollover;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (audiovideocontroller_TextDynUrl)(object)Target.GetComponent("audiovideocontroller_TextDynUrl");
		videochargee = 0;
	}
	
	public virtual /*UnityEngine.*/void OnMouseDown()
	{
		UnityEngine.Debug.Log("appuye sur play");
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale * 0.9f;
		// videochargee stays 1 after the first press, so the wake is sent once per instance.
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleAudioVideo");
			videochargee = 1;
		}
		else
		{
			script.AudioVideoController(1);
		}
	}
	
	public virtual /*UnityEngine.*/void OnMouseUp()
	{
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale / 0.9f;
	}
	
	public virtual /*UnityEngine.*/void Update()
	{
		// Green for loading, playing or paused; otherwise white or highlightColor under the mouse.
		if (script.isplaying > 0)
		{
			((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.green;
		}
		else
		{
			((UnityEngine.Component)this).renderer.material.color = (rollover == 0 ? UnityEngine.Color.white : highlightColor);
		}
	}
	
	public virtual /*UnityEngine.*/void OnMouseEnter()
	{
		rollover = 1;
	}
	
	public virtual /*UnityEngine.*/void OnMouseExit()
	{
		rollover = 0;
	}
}
