/*
 * Streams a looping movie from url into this object's material and AudioSource, tracking isplaying
 * as 0 idle, 1 loading, 2 playing, 3 paused, and never changes the object's scale. Awake disables
 * the component, so Unity holds back Start and its first load until reveilleVideo arrives, as
 * PlayButton and the collider scripts send it. Update polls the download and starts playback when
 * ready; MovieController and clicks move between the states.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class videocontrollerNoRszMedia : MonoBehaviour
{
	public string url;

	public GameObject @object;

	public int isplaying;

	private Texture waitimage;

	public WWW www;

	public MovieTexture movie;

	public string noteA;

	public string noteB;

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
		audio.Play();
		// Looping is turned on after Play, each time playback starts from a load.
		movie.loop = true;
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
		// Action 1 is ignored while loading or playing, so repeated play triggers don't restart
		// the download.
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
			// Until the movie is ready, the red channel pulses as sin(12t) and _Datas carries 4t
			// and the download progress.
			if (www.error != null)
				stopmovie();
			else if (!movie.isReadyToPlay)
			{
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
		// A paused movie doesn't resume on click; only action 1 sent from elsewhere resumes it.
		if (isplaying == 2)
		{
			MovieController(2);
		}
		else if (isplaying == 0)
		{
			MovieController(1);
		}
	}

	public videocontrollerNoRszMedia()
	{
		url = "http://www.exhibit.example/mov/Charte-768-576.ogv";
		noteA = " ";
		noteB = " ";
	}
}
