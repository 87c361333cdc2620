/*
 * Streams a looping movie from url into this object's material and AudioSource, with isplaying as
 * 0 idle, 1 loading, 2 playing, 3 paused. Awake disables the component, so Unity delays Start and
 * its first load until reveilleVideo, which PlayTrigger and PauseTrigger send on first contact.
 * Later MovieController calls from those triggers resume, load or pause it; Update polls the
 * download and stops playback that has ended.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class videocontrollerNoRszXXXX : MonoBehaviour
{
	public string url;

	public GameObject @object;

	public int isplaying;

	private Texture waitimage;

	public WWW www;

	public string noteA;

	public string noteB;

	public MovieTexture movie;

	public virtual void Awake()
	{
		waitimage = renderer.material.GetTexture("_MainTex");
		enabled = false;
	}

	public virtual void reveilleVideo()
	{
		enabled = true;
	}

	public virtual void startmovie()
	{
		renderer.material.color = Color.white;
		renderer.material.mainTexture = movie;
		audio.clip = movie.audioClip;
		movie.Play();
		// Looping is set between the movie's Play and the audio's Play on every start from a load.
		movie.loop = true;
		audio.Play();
		isplaying = 2;
	}

	public virtual void stopmovie()
	{
		MonoBehaviour.print("Stop recieved");
		if (!RuntimeServices.EqualityOperator(movie, string.Empty))
		{
			movie.Stop();
		}
		audio.Stop();
		isplaying = 0;
		renderer.material.color = Color.black;
		renderer.material.mainTexture = waitimage;
	}

	public virtual void loadmovie()
	{
		if (isplaying > 0)
		{
			stopmovie();
		}
		isplaying = 1;
		renderer.material.mainTexture = waitimage;
		www = new WWW(url);
		movie = www.movie;
	}

	public virtual void Start()
	{
		renderer.material.SetVector("_Datas", new Vector4(1f, 1f, 0f, -1f));
		MovieController(1);
	}

	public virtual void MovieController(object action)
	{
		// 0 stops from states 2 or 3; 1 resumes from 3 or loads from 0; 2 pauses only from 2.
		if (RuntimeServices.EqualityOperator(action, 0))
		{
			if (isplaying >= 2)
			{
				stopmovie();
			}
		}
		else if (RuntimeServices.EqualityOperator(action, 1))
		{
			if (isplaying == 3)
			{
				movie.Play();
				audio.Play();
				isplaying = 2;
			}
			else if (isplaying == 0)
			{
				loadmovie();
			}
		}
		else if (RuntimeServices.EqualityOperator(action, 2) && isplaying == 2)
		{
			movie.Pause();
			audio.Pause();
			isplaying = 3;
		}
	}

	public virtual void Update()
	{
		if (isplaying == 1)
		{
			if (www.error != null)
				stopmovie();
			else if (!movie.isReadyToPlay)
			{
				// Starting from green sets alpha to 1; the next steps leave red at sin(12t) and
				// green and blue at 1.
				renderer.material.color = Color.green;
				float pulse = Mathf.Sin(Time.time * 12f);
				Color color = renderer.material.color;
				color.r = pulse;
				renderer.material.color = color;
				color = renderer.material.color;
				color.g = 1f;
				renderer.material.color = color;
				color = renderer.material.color;
				color.b = 1f;
				renderer.material.color = color;
				renderer.material.SetVector("_Datas", new Vector4(1f, 1f, Time.time * 4f, www.progress));
			}
			else
			{
				startmovie();
			}
		}
		else if (isplaying == 2 && !movie.isPlaying)
		{
			stopmovie();
		}
	}

	public virtual void OnMouseDown()
	{
		if (movie != null) audio.clip = movie.audioClip;
		// Clicks pause from playing or load from idle; in the other states they do nothing.
		if (isplaying == 2)
		{
			MovieController(2);
		}
		else if (isplaying == 0)
		{
			MovieController(1);
		}
	}

	public videocontrollerNoRszXXXX()
	{
		url = "http://www.exhibit.example/mov/Charte-768-576.ogv";
		noteA = "http://www.network.example/exhibit/mov/Cbrsth-Percus-1024Short.ogv";
		noteB = "file:///Users/exhibit/mov/Cbrsth-Percus-1024Short.ogv";
	}
}
