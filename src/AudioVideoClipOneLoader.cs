using UnityEngine;
using System.Collections;
[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class AudioVideoClipOneLoader : MonoBehaviour
{
    private string url;
    public GameObject @object;
    public AudioVideoClipOneLoader()
    {
        url = "http://media.example/Media/SC1/sc1-va-01.ogg";
    }
    /// <summary>
    /// Unity runs this as a coroutine; every release starts a new download.
    /// </summary>
    public virtual System.Collections.IEnumerator OnMouseUp()
    {
        WWW www = new WWW(url);
        MovieTexture movieTexture = www.movie;
        // Polls once per frame until the movie can start playing, and gives up if the download fails.
        while (!movieTexture.isReadyToPlay)
        {
            if (www.error != null) yield break;
            yield return 0;
        }
        @object.renderer.material.mainTexture = movieTexture;
        audio.clip = movieTexture.audioClip;
        movieTexture.Play();
        audio.Play();
    }
}
