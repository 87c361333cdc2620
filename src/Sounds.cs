/*
 * Plays soundObject's audio, or this object's if unset, every 15 to 30 random seconds, skipping
 * while still playing.
 */
using System;
using UnityEngine;

[Serializable]
public class Sounds : MonoBehaviour {
	public GameObject soundObject;

	public void Start () {
		Invoke("PlaySound", UnityEngine.Random.Range(15f,30f));
		if (!soundObject) soundObject = gameObject;
	}

	public void PlaySound (){
		if(!soundObject.audio.isPlaying) soundObject.audio.Play();
		Invoke("PlaySound", UnityEngine.Random.Range(15f,30f));
	}
}
