/*
 * Pause and resume button for the audiovideocontroller_TextDynUrl on Target. Pressing shrinks it
 * to 90% and tints it green, and releasing undoes both. Update keeps the color tied to the
 * controller's state.
 */
using System;

[Serializable]
public class audiovideocontroller_TextDynUrl_pause : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Target;
	public int rollover;
	private audiovideocontroller_TextDynUrl script;
	public UnityEngine.Color highlightColor = UnityEngine.Color.red;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (audiovideocontroller_TextDynUrl)(object)Target.GetComponent("audiovideocontroller_TextDynUrl");
	}
	
	public virtual /*UnityEngine.*/void OnMouseDown()
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.green;
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale * 0.9f;
		// Playing (2) sends 2 to pause; any other state sends 1, which resumes from 3, loads from
		// 0 and is ignored during loading.
		script.AudioVideoController(script.isplaying != 2 ? 1 : 2);
	}
	
	public virtual /*UnityEngine.*/void OnMouseUp()
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.white;
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale / 0.9f;
	}
	
	/// <summary>
	/// Green marks only the paused state 3.
	/// </summary>
	public virtual /*UnityEngine.*/void Update()
	{
		((UnityEngine.Component)this).renderer.material.color = ((script.isplaying != 3) ? (rollover == 0 ? UnityEngine.Color.white : highlightColor) : UnityEngine.Color.green);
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
