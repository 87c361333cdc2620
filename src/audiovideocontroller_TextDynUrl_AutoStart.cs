/*
 * Wakes the audiovideocontroller_TextDynUrl on Target as soon as this object starts and shrinks
 * itself once to 90%. It then colors itself every frame: green while that controller is loading,
 * playing or paused, otherwise white or highlightColor under the mouse.
 */
using System;

[Serializable]
public class audiovideocontroller_TextDynUrl_AutoStart : UnityEngine.MonoBehaviour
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
		UnityEngine.Debug.Log("appuye sur play");
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale * 0.9f;
		// videochargee was just set to 0, so the wake message is sent on every Start.
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleAudioVideo");
			videochargee = 1;
		}
	}
	
	public virtual /*UnityEngine.*/void Update()
	{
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
