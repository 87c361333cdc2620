using UnityEngine;
using System.Collections;
/// <summary>
/// Guarantees the AudioSource behind audio, which receives the movie's sound.
/// </summary>
[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class AudioVideoClipTwoLoader : MonoBehaviour
{
    private string url;
    public GameObject @object;
    public AudioVideoClipTwoLoader()
    {
        url = "http://media.example/Media/SC1/sc1-va-02.ogg";
    }
    /// <summary>
    /// Runs as a coroutine; each release downloads again and waits frame by frame until playable, or gives up if the download fails.
    /// </summary>
    public virtual System.Collections.IEnumerator OnMouseUp()
    {
        WWW www = new WWW(url);
        MovieTexture movieTexture = www.movie;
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
