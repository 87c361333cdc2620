/*
 * Trigger-driven play button for the audiovideocontroller on Target that shows the controller's
 * state by color. The first entry only sends reveilleAudioVideo, because enabling the controller
 * lets its own Start begin loading. The button shrinks to 90% while occupied and regains its size
 * on exit.
 */
using System;

[Serializable]
public class AudioVideoHoverTrigger : UnityEngine.MonoBehaviour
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
	}
	
	public virtual /*UnityEngine.*/void OnTriggerEnter(UnityEngine.Collider other)
	{
		UnityEngine.Debug.Log("appuye sur play");
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale * 0.9f;
		// videochargee stays 1 after the first wake, so each later entry sends action 1, which
		// resumes a paused controller or loads an idle one.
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
	
	public virtual /*UnityEngine.*/void OnTriggerExit(UnityEngine.Collider other)
	{
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale / 0.9f;
	}
	
	public virtual /*UnityEngine.*/void Update()
	{
		// Any state past idle (loading, playing, paused) shows green; otherwise white, or
		// highlightColor while the mouse is over it.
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
