/*
 * Downloads an audio clip from url at start and plays it on the attached AudioSource, with
 * isplaying true only while it plays. MovieController takes 0 to stop, 1 to play and 2 to pause. A
 * click pauses while playing and plays otherwise.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

	[UnityEngine.RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class Audiocontroller : UnityEngine.MonoBehaviour
{
	public string url;

	public GameObject @object;

	public bool isplaying;

	public WWW www;

	public Audiocontroller()
	{
		url = "http://www.media-library.example/Media/SI2/si2-aa-06.ogg";
	}

	public virtual IEnumerator Start()
	{
		www = new WWW(url);
		// Start is a coroutine that resumes only after the download finishes; clicks before then
		// use whatever clip the AudioSource already has.
		yield return www;
		print("Yield done");
		audio.clip = www.audioClip;
		print("Assign done");
	}

	public virtual void MovieController(object action)
	{
		if (object.Equals(action, 0))
		{
			audio.Stop();
			audio.Stop();
			isplaying = false;
		}
		else if (object.Equals(action, 1))
		{
			// Play is skipped while already playing, so repeated play actions do not restart the
			// clip.
			if (!isplaying)
			{
				audio.Play();
				isplaying = true;
			}
		}
		else if (object.Equals(action, 2))
		{
			if (isplaying)
			{
				audio.Pause();
				isplaying = false;
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (isplaying)
			MovieController((object)(2));
		else
			MovieController((object)(1));
	}
}
