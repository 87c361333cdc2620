/*
 * Streams a single movie onto this object's material, playing its audio track through the
 * AudioSource, with isplaying as 0 idle, 1 loading, 2 playing, 3 paused. Awake disables the
 * behaviour until a reveilleVideo message enables it. Start then calls MovieController(1) to load,
 * and Update polls the download. The height used for scaling is multiplied by 1.33, and a movie
 * that stops on its own returns to idle.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class videocontroller4_3 : UnityEngine.MonoBehaviour
{
	public string url = "http://www.gallery.example/mov/intro-768-576.ogv";
	public UnityEngine.GameObject @object;
	public int isplaying;
	private UnityEngine.Texture waitimage;
	public UnityEngine.WWW Download;
	public UnityEngine.MovieTexture Movie;
	public UnityEngine.Vector3 asize;
	public virtual /*UnityEngine.*/void Awake()
	{
		waitimage = ((UnityEngine.Component)this).renderer.material.GetTexture("_MainTex");
		((UnityEngine.Behaviour)this).enabled = false;
	}
	
	public virtual /*UnityEngine.*/void reveilleVideo()
	{
		((UnityEngine.Behaviour)this).enabled = true;
		asize = ((UnityEngine.Component)this).transform.localScale;
	}
	
	public virtual /*UnityEngine.*/void startmovie()
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.white;
		((UnityEngine.Component)this).renderer.material.mainTexture = (UnityEngine.Texture)Movie;
		((UnityEngine.Component)this).renderer.material.SetVector("_Datas", new UnityEngine.Vector4((float)((UnityEngine.Texture)Movie).width, ((float)((UnityEngine.Texture)Movie).height) * 1.33f, (float)0, (float)0));
		// With the 1.33 factor, a 640x480 movie gives 480*1.33/640 ≈ 0.9975, so y stays almost
		// equal to asize.y.
		UnityEngine.Vector4 a = ((UnityEngine.Component)this).renderer.material.GetVector("_Datas");
		((UnityEngine.Component)this).transform.localScale = new UnityEngine.Vector3(asize.x, asize.y * (a.y / a.x), asize.z);
		((UnityEngine.Component)this).audio.clip = Movie.audioClip;
		// The AudioSource was just given the movie's own audio track, so sound and picture share
		// one download.
		Movie.Play();
		((UnityEngine.Component)this).audio.Play();
		isplaying = 2;
	}
	
	public virtual /*UnityEngine.*/void stopmovie()
	{
		UnityEngine.MonoBehaviour.print("Stop recieved");
		if (!RuntimeServices.EqualityOperator(Movie, (object)string.Empty))
		{
			Movie.Stop();
		}
		((UnityEngine.Component)this).audio.Stop();
		isplaying = 0;
		((UnityEngine.Component)this).transform.localScale = asize;
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.black;
		((UnityEngine.Component)this).renderer.material.mainTexture = waitimage;
	}
	
	public virtual /*UnityEngine.*/void loadmovie()
	{
		// Any earlier session is stopped first so its scale and texture are reset.
		if (isplaying > 0)
		{
			stopmovie();
		}
		isplaying = 1;
		((UnityEngine.Component)this).renderer.material.mainTexture = waitimage;
		// Movie is taken from the request at once; Update waits for it to be ready.
		Download = new UnityEngine.WWW(url);
		Movie = Download.movie;
	}
	
	public virtual /*UnityEngine.*/void Start()
	{
		((UnityEngine.Component)this).renderer.material.SetVector("_Datas", new UnityEngine.Vector4((float)1, (float)1, (float)0, (float)(-1)));
		MovieController(1);
	}
	
	/// <summary>
	/// Action 0 stops when playing or paused, 1 resumes when paused or loads when idle, and 2
	/// pauses when playing; other pairings are ignored.
	/// </summary>
	public virtual /*UnityEngine.*/void MovieController(object action)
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
			// A failed download resets to idle.
			if (Download.error != null)
				stopmovie();
			else if (Movie.isReadyToPlay)
			{
				startmovie();
			}
			else
			{
				// Loading pulse: red follows sin(time*12) between -1 and 1, green and blue end at
				// 1, and _Datas then gets time*4 and the download progress.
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
				UnityEngine.Color z;
				((UnityEngine.Component)this).renderer.material.color = z = r;
				((UnityEngine.Component)this).renderer.material.SetVector("_Datas", new UnityEngine.Vector4((float)1, (float)1, UnityEngine.Time.time * 4, Download.progress));
			}
		}
		else if (isplaying == 2 && !Movie.isPlaying)
		{
			// Once the MovieTexture reports it is not playing while state is 2, everything resets
			// to idle; loop is not set in this class, so this covers the movie's end.
			stopmovie();
		}
	}
	
	public virtual /*UnityEngine.*/void OnMouseDown()
	{
		if (Movie != null) ((UnityEngine.Component)this).audio.clip = Movie.audioClip;
		// A click pauses while playing and loads while idle; otherwise it does nothing.
		if (isplaying == 2)
		{
			MovieController(2);
		}
		else if (isplaying == 0)
		{
			MovieController(1);
		}
	}
}
