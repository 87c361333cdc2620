/*
 * At start, puts movTexture on this material and plays it along with the required AudioSource.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AudioMovieStarter : MonoBehaviour {
	public MovieTexture movTexture;
	
	
	void Start(){
		renderer.material.mainTexture = movTexture;
		movTexture.Play();
		audio.Play();
	}

}
