/*
 * On each trigger entry, spawns a copy of objet at this pose and schedules this GameObject's
 * destruction after 10 seconds, so it responds only within that window. Meanwhile it colors itself
 * from the controller's state.
 */
using System;

/// <summary>
/// This object drives audiovideocontroller_TextDynUrl, as its pause partner does.
/// </summary>
[Serializable]
public class audiovideocontroller_TextDynUrl_playNRsz_OnTrigger : UnityEngine.MonoBehaviour
{
	private audiovideocontroller_TextDynUrl script;
	public UnityEngine.Transform objet;
	public UnityEngine.GameObject Target;
	public int videochargee;
	public UnityEngine.Color highlightColor = UnityEngine.Color.red;
	public int rollover;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (audiovideocontroller_TextDynUrl)(object)Target.GetComponent("audiovideocontroller_TextDynUrl");
		videochargee = 0;
	}
	
	public virtual /*UnityEngine.*/void OnTriggerEnter(UnityEngine.Collider other)
	{
		UnityEngine.Debug.Log("appuye sur play");
		UnityEngine.Object.Instantiate(objet, ((UnityEngine.Component)this).transform.position, ((UnityEngine.Component)this).transform.rotation);
		UnityEngine.Object.Destroy(((UnityEngine.Component)this).gameObject, (float)10);
		// The first entry wakes the controller, whose Start then loads; later entries send action
		// 1.
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleAudioVideo");
			videochargee = 1;
			// rollover is set by contact here, not by the mouse: while the controller is idle,
			// highlightColor shows after a wake entry and white after a later one.
			rollover = 1;
		}
		else
		{
			script.AudioVideoController(1);
			rollover = 0;
		}
	}
	
	public virtual /*UnityEngine.*/void OnMouseUp()
	{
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
}
