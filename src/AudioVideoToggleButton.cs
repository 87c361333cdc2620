/*
 * Trigger toggle for the audiovideocontroller on Target: when a collider leaves, it sends the
 * target a pause or a play request, and Update tints the button blue while isplaying is above 0.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class AudioVideoToggleButton : UnityEngine.MonoBehaviour
{
	private audiovideocontroller script;

	public GameObject Target;

	public Transform objet;

	public Color highlightColor;

	public int rollover;

	public AudioVideoToggleButton()
	{
		highlightColor = UnityEngine.Color.blue;
	}

	public virtual void Start()
	{
		script = (audiovideocontroller)Target.GetComponent("audiovideocontroller");
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		renderer.material.color = UnityEngine.Color.green;
		// Sends 2 only when isplaying is 2, and 1 for any other value; for example, 0 or 3 both
		// send 1.
		script.AudioVideoController((script.isplaying != 2 ? 1 : 2));
	}

	public virtual void Update()
	{
		if (script.isplaying > 0)
			renderer.material.color = UnityEngine.Color.blue;
		else
			renderer.material.color = (rollover == 0
					? UnityEngine.Color.white
					: highlightColor
				);
	}
}
