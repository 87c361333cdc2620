/*
 * Any trigger entry starts speaker's audio, unless speaker is unset or already playing.
 */
using System;

	[System.Serializable]
public class PlaySoundOntrigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform speaker;

	public virtual void OnTriggerEnter()
	{
		if (speaker && speaker.audio.isPlaying == false)
			speaker.audio.Play();
	}
}
