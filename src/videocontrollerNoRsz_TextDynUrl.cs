/*
 * Streams a movie whose address is rebuilt on each load from a Resources text asset plus chemin
 * and nomDuFichierVideo, showing it both on this object and on clone. isplaying tracks 0 idle, 1
 * loading, 2 playing, 3 paused. Awake disables the component, so Unity delays Start and its first
 * load until reveilleVideo, which also records the scale that stopmovie restores. The pause and
 * pauseOnTrigger scripts drive it through MovieController.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class videocontrollerNoRsz_TextDynUrl : MonoBehaviour
{
	public string chemin;

	public string nomDuFichierVideo;

	public string noteAdresse;

	public string noteChemin;

	private string url;

	public int isplaying;

	private Texture waitimage;

	public WWW www;

	public MovieTexture movie;

	public Vector3 asize;

	public string note1;

	public string note2;

	/// <summary>
	/// Must be set before playback starts, because startmovie writes the movie texture into its
	/// material too.
	/// </summary>
	public GameObject clone;

	public virtual void Awake()
	{
		waitimage = renderer.material.GetTexture("_MainTex");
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
		clone.renderer.material.mainTexture = movie;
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
		TextAsset textAsset = (TextAsset)Resources.Load("URLMiledex", typeof(TextAsset));
		// Joins the asset loaded from "URLMiledex", then chemin, then nomDuFichierVideo; this runs
		// before every request, so edits to these parts take effect at the next load.
		url = RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)textAsset, chemin), nomDuFichierVideo);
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
				// While loading, only _Datas changes, carrying 4t and the download progress; the
				// color is left as it is.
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
		// Clicks pause from playing and load from idle; a loading or paused movie ignores them.
		if (isplaying == 2)
		{
			MovieController(2);
		}
		else if (isplaying == 0)
		{
			MovieController(1);
		}
	}

	public videocontrollerNoRsz_TextDynUrl()
	{
		chemin = "perso/niveau-02/spirale-ext/img/";
		noteAdresse = "http://www.network.example/exhibit/";
		noteChemin = "perso/niveau-02/RDC/img/";
		url = "http://www.artist.example/ShortFilms/Genesis-512.ogg";
		note1 = "http://www.network.example/E-Migration/BA-Etroubadours-abm-360.ogv";
		note2 = "file:///Users/E-Migration/BA-Etroubadours-abm-360.ogv";
	}
}
