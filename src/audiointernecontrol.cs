/*
 * Starts the attached clip, waits for that clip's length, then switches to otherClip and plays it.
 * AudioController takes an action code (0 stops, 1 plays, 2 pauses) and keeps isplaying in step
 * with it, and a click on the object toggles between pause and play.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(AudioSource))]
public class audiointernecontrol : MonoBehaviour
{
	public GameObject @object;
	public bool isplaying;
	public AudioClip otherClip;
	public audiointernecontrol() : base()
	{
	}
	public virtual IEnumerator Start()
	{
		this.audio.Play();
		// The wait uses the length of the first clip, so otherClip starts about when the first
		// clip ends.
		yield return new WaitForSeconds(this.audio.clip.length);
		this.audio.clip = this.otherClip;
		this.audio.Play();
	}
	public virtual void AudioController(object action)
	{
		object switchValue = action;
		// The action arrives boxed as object and is compared with runtime equality, so an int sent
		// by another script matches these cases; any value other than 0, 1 or 2 does nothing.
		if (RuntimeServices.EqualityOperator(switchValue, 0))
		{
			this.audio.Stop();
			this.audio.Stop();
			this.isplaying = false;
		}
		else if (RuntimeServices.EqualityOperator(switchValue, 1))
		{
			if (!this.isplaying)
			{
				this.audio.Play();
				this.isplaying = true;
			}
		}
		else if (RuntimeServices.EqualityOperator(switchValue, 2))
		{
			if (this.isplaying)
			{
				this.audio.Pause();
				this.isplaying = false;
			}
		}
	}
	public virtual void EcouteBroadcast(float signal)
	{
		MonoBehaviour.print(signal);
	}
	public virtual void Update()
	{
	}
	public virtual void OnMouseDown()
	{
		if (this.isplaying)
		{
			this.AudioController(2);
		}
		else if (!this.isplaying)
		{
			this.AudioController(1);
		}
	}
	public virtual void Main()
	{
	}
}
