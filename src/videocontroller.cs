/*
 * Streams a movie from url into this object's material and AudioSource, tracking isplaying as 0
 * idle, 1 loading, 2 playing, 3 paused. Awake disables the component, so Unity delays Start until
 * reveilleVideo enables it, and Start then begins loading. Update polls the download, starts
 * playback when ready and stops it when it ends; MovieController and clicks switch between the
 * states.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class videocontroller : MonoBehaviour
{
	public string url;

	public GameObject @object;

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
		// Start and Update wait until reveilleVideo enables the component.
		enabled = false;
	}

	public virtual void reveilleVideo()
	{
		enabled = true;
		asize = transform.localScale;
	}

	public virtual void startmovie()
	{
		renderer.material.color = Color.white;
		renderer.material.mainTexture = movie;
		renderer.material.SetVector("_Datas", new Vector4(movie.width, movie.height, 0f, 0f));
		Vector4 vector = renderer.material.GetVector("_Datas");
		// The height follows the movie's aspect ratio: with asize.y 2 and a 640x360 movie, y
		// becomes 2 * 360 / 640 = 1.125.
		transform.localScale = new Vector3(asize.x, asize.y * (vector.y / vector.x), asize.z);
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
		www = new WWW(url);
		movie = www.movie;
	}

	public virtual void Start()
	{
		renderer.material.SetVector("_Datas", new Vector4(1f, 1f, 0f, -1f));
		MovieController(1);
	}

	/// <summary>
	/// Action 0 stops a playing or paused movie; 1 resumes a paused one or loads from idle; 2
	/// pauses only while playing; other cases do nothing.
	/// </summary>
	public virtual void MovieController(object action)
	{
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
			// A download error sends the state back to idle.
			if (www.error != null)
				stopmovie();
			else if (!movie.isReadyToPlay)
			{
				// While loading, red pulses as sin(12t) in -1..1 with green and blue at 1; _Datas
				// carries 4t and the download progress.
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
		// Clicks pause while playing and load while idle; clicks while loading or paused do
		// nothing.
		if (isplaying == 2)
		{
			MovieController(2);
		}
		else if (isplaying == 0)
		{
			MovieController(1);
		}
	}

	public videocontroller()
	{
		url = "http://www.exhibit.example/mov/Charte-768-576.ogv";
		note1 = "http://www.studio.example/Media/HE1/he1-va-01.ogv";
		note2 = "file:///Users/studio/HE1/he1-va-01.ogv";
	}
}
