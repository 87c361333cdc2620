/*
 * Streams a movie from url into this object's material and AudioSource without reshaping it,
 * tracking isplaying as 0 idle, 1 loading, 2 playing, 3 paused. Awake disables the component, so
 * Unity delays Start, and with it the first load, until reveilleVideo enables it. Update polls the
 * download, starts playback when ready and stops it when it ends; MovieController and mouse clicks
 * move between the states.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class videocontrollerNoRsz : MonoBehaviour
{
	public string url;

	public int isplaying;

	private Texture waitimage;

	public WWW www;

	public MovieTexture movie;

	public Vector3 asize;

	public string note1;

	public string note2;

	public virtual void Awake()
	{
		waitimage = renderer.material.GetTexture("_MainTex");
		enabled = false;
	}

	public virtual void reveilleVideo()
	{
		enabled = true;
		// Captured on wake and written back by every stopmovie.
		asize = transform.localScale;
	}

	public virtual void startmovie()
	{
		renderer.material.color = Color.white;
		renderer.material.mainTexture = movie;
		audio.clip = movie.audioClip;
		movie.Play();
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
		transform.localScale = asize;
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
		// movie is taken from the request at once; Update waits on isReadyToPlay before playing
		// it.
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
		// 0 stops from playing or paused, 1 resumes from paused or loads from idle, 2 pauses from
		// playing; all other pairs are ignored.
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
			// An error returns to idle; a finished movie does too, in the branch below.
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
		// Clicks toggle pause only from playing and load only from idle.
		if (isplaying == 2)
		{
			MovieController(2);
		}
		else if (isplaying == 0)
		{
			MovieController(1);
		}
	}

	public videocontrollerNoRsz()
	{
		url = "http://www.artist.example/ShortFilms/Genesis-512.ogg";
		note1 = "http://www.network.example/E-Migration/BA-Etroubadours-abm-360.ogv";
		note2 = "file:///Users/E-Migration/BA-Etroubadours-abm-360.ogv";
	}
}
