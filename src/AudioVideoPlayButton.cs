/*
 * Trigger-driven play button for the object in Target. Entering its collider spawns a copy of
 * objet here and schedules this button for removal. The first entry wakes the target, and later
 * entries ask it to play. Each frame the button takes its colour from the target's isplaying
 * value.
 */
using System;
using UnityEngine;

	[System.Serializable]
public class AudioVideoPlayButton : UnityEngine.MonoBehaviour
{
	private audiovideocontroller script;

	public Transform objet;

	public GameObject Target;

	public int videochargee;

	public Color highlightColor;

	public int rollover;

	public AudioVideoPlayButton()
	{
		highlightColor = UnityEngine.Color.red;
	}

	public virtual void Start()
	{
		// Update reads script.isplaying every frame, so Target must carry an audiovideocontroller
		// component.
		script = (audiovideocontroller)Target.GetComponent("audiovideocontroller");
		videochargee = 0;
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		UnityEngine.Debug.Log("appuye sur play");
		UnityEngine.Object.Instantiate(objet, transform.position, transform.rotation);
		// The removal happens 10 seconds after the touch, so any later touch only counts inside
		// that time.
		UnityEngine.Object.Destroy(gameObject, 10);
		// The first touch wakes the target through SendMessage; later touches go to
		// AudioVideoController.
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleAudioVideo");
			videochargee = 1;
			rollover = 1;
		}
		else
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(script, "AudioVideoController", new object[] { 1 }, typeof(UnityEngine.MonoBehaviour));
			rollover = 0;
		}
	}

	public virtual void OnMouseUp()
	{
	}

	public virtual void Update()
	{
		// Green while isplaying is above 0. Otherwise the button is red (highlightColor) after the
		// first touch, which sets rollover to 1, and white after a later touch, which sets it to
		// 0.
		if (script.isplaying > 0)
			renderer.material.color = UnityEngine.Color.green;
		else
			renderer.material.color = (rollover == 0
					? UnityEngine.Color.white
					: highlightColor
				);
	}
}
