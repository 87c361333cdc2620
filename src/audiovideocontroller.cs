/*
 * Streams an audio clip and a movie from two URLs and plays them together as this object's main
 * texture, with clone showing the same movie. isplaying is a state machine: 0 idle, 1 loading, 2
 * playing, 3 paused. Awake disables the behaviour, so Start and Update run only after a
 * reveilleAudioVideo message enables it. Start then requests action 1, which loads, and Update
 * polls both downloads until both are ready or either fails. Other scripts drive it through
 * AudioVideoController and read isplaying.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class audiovideocontroller : UnityEngine.MonoBehaviour
{
	public string urlVideo = "http://www.media.example/Media/SC1/sc1-va-02.ogg";
	public string urlAudio = "http://www.media.example/Media/SI2/si2-aa-06.ogg";
	public UnityEngine.GameObject clone;
	public int isplaying;
	public UnityEngine.WWW www;
	public UnityEngine.WWW AudioDownload;
	public UnityEngine.MovieTexture Movie;
	/// <summary>
	/// Scale recorded on wake; startmovie derives the aspect-corrected scale from it and stopmovie
	/// restores it.
	/// </summary>
	public UnityEngine.Vector3 asize;
	private UnityEngine.Texture waitimage;
	public virtual /*UnityEngine.*/void Awake()
	{
		waitimage = ((UnityEngine.Component)this).renderer.material.GetTexture("_MainTex");
		((UnityEngine.Behaviour)this).enabled = false;
	}
	
	public virtual /*UnityEngine.*/void reveilleAudioVideo()
	{
		((UnityEngine.Behaviour)this).enabled = true;
		UnityEngine.Debug.Log("reveilleAudioVideo");
		asize = ((UnityEngine.Component)this).transform.localScale;
	}
	
	public virtual /*UnityEngine.*/void startmovie()
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.white;
		((UnityEngine.Component)this).renderer.material.mainTexture = (UnityEngine.Texture)Movie;
		clone.renderer.material.mainTexture = (UnityEngine.Texture)Movie;
		((UnityEngine.Component)this).renderer.material.SetVector("_Datas", new UnityEngine.Vector4((float)((UnityEngine.Texture)Movie).width, (float)((UnityEngine.Texture)Movie).height, (float)0, (float)0));
		// Reads back width and height; e.g. a 640x480 movie gives 480/640 = 0.75, so y becomes
		// 0.75 of asize.y while x and z stay.
		UnityEngine.Vector4 a = ((UnityEngine.Component)this).renderer.material.GetVector("_Datas");
		((UnityEngine.Component)this).transform.localScale = new UnityEngine.Vector3(asize.x, asize.y * (a.y / a.x), asize.z);
		Movie.Play();
		((UnityEngine.Component)this).audio.Play();
		isplaying = 2;
	}
	
	public virtual /*UnityEngine.*/void stopmovie()
	{
		if (!RuntimeServices.EqualityOperator(Movie, (object)string.Empty))
		{
			Movie.Stop();
		}
		((UnityEngine.Component)this).audio.Stop();
		isplaying = 0;
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.black;
		((UnityEngine.Component)this).transform.localScale = asize;
		((UnityEngine.Component)this).renderer.material.mainTexture = waitimage;
	}
	
	public virtual /*UnityEngine.*/void loadmovie()
	{
		AudioDownload = new UnityEngine.WWW(urlAudio);
		((UnityEngine.Component)this).audio.clip = AudioDownload.audioClip;
		www = new UnityEngine.WWW(urlVideo);
		Movie = www.movie;
		Movie.loop = true;
		isplaying = 1;
		((UnityEngine.Component)this).renderer.material.mainTexture = waitimage;
	}
	
	public virtual /*UnityEngine.*/void Start()
	{
		((UnityEngine.Component)this).renderer.material.SetVector("_Datas", new UnityEngine.Vector4((float)1, (float)1, (float)0, (float)(-1)));
		// On the first enable after wake isplaying is still 0, so this starts loading.
		AudioVideoController(1);
	}
	
	/// <summary>
	/// Action 0 stops when playing or paused, 1 resumes when paused or loads when idle, and 2
	/// pauses when playing; other pairings are ignored, e.g. action 1 while loading.
	/// </summary>
	public virtual /*UnityEngine.*/void AudioVideoController(object action)
	{
		object a = action;
		if (RuntimeServices.EqualityOperator(a, 0))
		{
			if (isplaying >= 2)
			{
				stopmovie();
			}
		}
		else if (RuntimeServices.EqualityOperator(a, 1))
		{
			if (isplaying == 3)
			{
				// Resuming continues the existing downloads instead of reloading them.
				Movie.Play();
				((UnityEngine.Component)this).audio.Play();
				isplaying = 2;
			}
			else if (isplaying == 0)
			{
				loadmovie();
			}
		}
		else if (RuntimeServices.EqualityOperator(a, 2))
		{
			if (isplaying == 2)
			{
				Movie.Pause();
				((UnityEngine.Component)this).audio.Pause();
				isplaying = 3;
			}
		}
	}
	
	public virtual /*UnityEngine.*/void Update()
	{
		if (isplaying == 1)
		{
			if (www.error != null || AudioDownload.error != null)
				stopmovie();
			else if (Movie.isReadyToPlay && ((UnityEngine.Component)this).audio.clip.isReadyToPlay)
			{
				startmovie();
			}
			else
			{
				// Loading pulse: red follows sin(time*12) between -1 and 1, e.g. sin(6) ≈ -0.28 at
				// 0.5 s, while green and blue end at 1.
				float a = UnityEngine.Mathf.Sin(UnityEngine.Time.time * 12);
				UnityEngine.Color b = ((UnityEngine.Component)this).renderer.material.color;
				int g;
				
				UnityEngine.Color k;
				int o;
				
				UnityEngine.Color r;
				float s;
				b.r = s = a;
				UnityEngine.Color t;
				((UnityEngine.Component)this).renderer.material.color = t = b;
				g = 1;
				k = ((UnityEngine.Component)this).renderer.material.color;
				float w;
				k.g = w = g;
				UnityEngine.Color x;
				((UnityEngine.Component)this).renderer.material.color = x = k;
				o = 1;
				r = ((UnityEngine.Component)this).renderer.material.color;
				float y;
				r.b = y = o;
				// Afterwards _Datas carries time*4 in z and the video request's progress, 0 to 1,
				// in w.
				UnityEngine.Color z;
				((UnityEngine.Component)this).renderer.material.color = z = r;
				((UnityEngine.Component)this).renderer.material.SetVector("_Datas", new UnityEngine.Vector4((float)1, (float)1, UnityEngine.Time.time * 4, www.progress));
			}
		}
	}
	
	/// <summary>
	/// A click pauses while playing and loads while idle; while loading or paused it does nothing,
	/// so resuming needs action 1 from another script.
	/// </summary>
	public virtual /*UnityEngine.*/void OnMouseDown()
	{
		if (isplaying == 2)
		{
			AudioVideoController(2);
		}
		else if (isplaying == 0)
		{
			AudioVideoController(1);
		}
	}
}
