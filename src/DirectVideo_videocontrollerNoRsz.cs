/*
 * Plays a MovieTexture and its sound on this object's material, driven by isplaying: 0 stopped, 1
 * loading, 2 playing, 3 paused. Awake stores the original texture and disables the component, so
 * Start and Update wait until reveilleVideo enables it. MovieController moves between states on
 * actions 0, 1 and 2. Update promotes loading to playing once the texture is ready, and stops the
 * movie when playback ends. The button scripts read isplaying and call these methods.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

	[UnityEngine.RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class DirectVideo_videocontrollerNoRsz : UnityEngine.MonoBehaviour
{
	public string url;

	public int isplaying;

	private Texture waitimage;

	public WWW www;

	public MovieTexture movieTexture;

	public Vector3 asize;

	public string note1;

	public string note2;

	public DirectVideo_videocontrollerNoRsz()
	{
		url = "http://www.artist-site.example/ShortFilms/NooGenesis-512.ogg";
		note1 = "http://www.traveller-site.example/E-Migration/BA-Etroubadours-abm-360.ogv";
		note2 = "file:///Users/E-Migration/BA-Etroubadours-abm-360.ogv";
	}

	public virtual void Awake()
	{
		waitimage = renderer.material.GetTexture("_MainTex");
		// Because the component starts disabled, Start's MovieController(1) runs only after the
		// first wake.
		enabled = false;
	}

	public virtual void reveilleVideo()
	{
		enabled = true;
		// The saved scale is what stopmovie restores.
		asize = transform.localScale;
	}

	public virtual void startmovie()
	{
		renderer.material.color = UnityEngine.Color.white;
		renderer.material.mainTexture = movieTexture;
		audio.clip = movieTexture.audioClip;
		movieTexture.Play();
		audio.Play();
		isplaying = 2;
	}

	public virtual void stopmovie()
	{
		print("Stop recieved");
		if (movieTexture != null)
			movieTexture.Stop();
		audio.Stop();
		isplaying = 0;
		transform.localScale = asize;
		renderer.material.color = UnityEngine.Color.black;
		renderer.material.mainTexture = waitimage;
	}

	public virtual void loadmovie()
	{
		// From 2 or 3 this first resets sound, scale and texture, then waits in state 1 showing
		// the stored image.
		if (isplaying > 0)
			stopmovie();
		isplaying = 1;
		renderer.material.mainTexture = waitimage;
	}

	public virtual void Start()
	{
		renderer.material.SetVector("_Datas", new UnityEngine.Vector4(1, 1, 0, -1));
		// With isplaying at its default 0, action 1 calls loadmovie, so waking starts loading at
		// once.
		MovieController(1);
	}

	public virtual void MovieController(object action)
	{
		// action arrives boxed, and object.Equals compares boxed ints by value. Only int 0, 1 or 2
		// match; any other action is ignored.
		if (object.Equals(action, 0))
		{
			if (isplaying >= 2)
				stopmovie();
		}
		else if (object.Equals(action, 1))
		{
			if (isplaying == 3)
			{
				movieTexture.Play();
				audio.Play();
				isplaying = 2;
			}
			else if (isplaying == 0)
				loadmovie();
		}
		else if (object.Equals(action, 2))
		{
			if (isplaying == 2)
			{
				movieTexture.Pause();
				audio.Pause();
				isplaying = 3;
			}
		}
	}

	public virtual void Update()
	{
		// While loading, Update polls the texture each frame, so movieTexture and www must be set
		// by then. In state 2, the end of playback returns to 0 through stopmovie; state 3 is left
		// alone.
		if (isplaying == 1)
		{
			if (movieTexture.isReadyToPlay)
				startmovie();
			else
			{
				// The red channel pulses as sin(12t); at t = 0.5 it is about -0.28.
				float a = UnityEngine.Mathf.Sin(UnityEngine.Time.time * 12);
				UnityEngine.Color color = renderer.material.color;
				color.r = a;
				color.g = 1;
				color.b = 1;
				renderer.material.color = color;
				// _Datas carries a scroll value of 4t and the download progress between 0 and 1.
				renderer.material.SetVector("_Datas", new UnityEngine.Vector4(1, 1, UnityEngine.Time.time * 4, www.progress));
			}
		}
		else if (isplaying == 2 && !movieTexture.isPlaying)
			stopmovie();
	}

	public virtual void OnMouseDown()
	{
		// A click pauses from 2 and loads from 0; in 1 or 3 it does nothing, so a paused movie
		// resumes only through action 1.
		audio.clip = movieTexture.audioClip;
		if (isplaying == 2)
			MovieController((object)(2));
		else if (isplaying == 0)
			MovieController((object)(1));
	}
}
