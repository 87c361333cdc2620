/*
 * Shows textures or a streamed movie on this object's material. Start downloads images from
 * urlsCP. playmovie starts a movie download with isplaying set to 1, Update polls until the movie
 * is ready, and startmovie then plays it with audio and sets isplaying to 2. displayimage switches
 * between the textures and the movie by index.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class xcontroller : MonoBehaviour
{
    public Texture[] textures;
    public string[] urlsCP;
    public string[] urls;
    public WWW Download;
    public MovieTexture Movie;
    public int isplaying;
    public Vector3 asize;

    public virtual IEnumerator Start()
    {
        int i;
        // Index 0 is skipped, so textures[0] must be set beforehand, and textures must be at least
        // as long as urlsCP.
        for (i = 1; i < urlsCP.Length; i++)
        {
            Download = new WWW(urlsCP[i]);
            yield return Download;
            textures[i] = Download.texture;
        }

        renderer.material.mainTexture = textures[0];
        renderer.material.SetVector("_Datas", new Vector4(1, 1, 0, -1));
        asize = transform.localScale;
        yield break;
    }

    public virtual void startmovie()
    {
        renderer.material.color = Color.white;
        renderer.material.mainTexture = Movie;
        renderer.material.SetVector("_Datas", new Vector4(Movie.width, Movie.height, 0, 0));
        audio.clip = Movie.audioClip;
        Movie.Play();
        audio.Play();
        isplaying = 2;
    }

    public virtual void playmovie(object index)
    {
        if (urls == null || urls.Length == 0)
        {
            return;
        }

        // Only a movie that is already playing (isplaying 2) is stopped; one still loading is
        // simply replaced.
        if (isplaying > 1)
        {
            if (Movie)
            {
                Movie.Stop();
            }
            audio.Stop();
            isplaying = 0;
        }

        renderer.material.color = new Color(1, 1, 1, 1);
        Download = new WWW(urls[RuntimeServices.UnboxInt32(index)]);
        Movie = Download.movie;
        isplaying = 1;
    }

    public virtual void displayimage(object index)
    {
        if (textures.Length == 0)
        {
            return;
        }

        // Wraps index by the texture count; for example, with 4 textures, index 5 becomes 1 and
        // index 4 becomes 0.
        index = RuntimeServices.InvokeBinaryOperator("op_Modulus", index, textures.Length);
        if (RuntimeServices.EqualityOperator(index, 0))
        {
            if (isplaying >= 2)
            {
                renderer.material.color = new Color(1, 1, 1, 1);
                renderer.material.mainTexture = Movie;
            }
            else
                if (1 != isplaying)
                {
                    renderer.material.mainTexture = textures[0];
                }
        }
        else
        {
            renderer.material.color = new Color(1, 1, 1, 1);
            renderer.material.mainTexture = textures[RuntimeServices.UnboxInt32(index)];
        }
    }

    public virtual void Update()
    {
        if (isplaying == 1)
        {
            if (Movie.isReadyToPlay)
            {
                startmovie();
            }
            else
            {
                Color color = renderer.material.color;
                // Red follows sin(12 × time), so the tint pulses about twice a second while the
                // movie loads.
                color.r = Mathf.Sin(Time.time * 12.0f);
                color.g = 1;
                color.b = 1;
                renderer.material.color = color;
                renderer.material.mainTexture = textures[0];
                // Passes a time-driven offset and the download progress, from 0 to 1, through the
                // _Datas vector.
                renderer.material.SetVector("_Datas", new Vector4(1, 1, Time.time * 4.0f, Download.progress));
            }
        }
        return;
    }

    public virtual void OnMouseDown()
    {
    }
}
