/*
 * Wakes the audiovideocontroller on Target as soon as this object starts and shrinks itself to 90%
 * once. It then colors itself every frame: green while the controller is loading, playing or
 * paused, otherwise white or highlightColor under the mouse.
 */
using System;

[Serializable]
public class AudioVideoStartTrigger : UnityEngine.MonoBehaviour
{
	private audiovideocontroller script;
	public UnityEngine.GameObject Target;
	public int videochargee;
	public UnityEngine.Color highlightColor = UnityEngine.Color.red;
	public int rollover;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (audiovideocontroller)(object)Target.GetComponent("audiovideocontroller");
		videochargee = 0;
		UnityEngine.Debug.Log("appuye sur play");
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale * 0.9f;
		// videochargee was just reset to 0, so the wake message goes out on every Start.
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
