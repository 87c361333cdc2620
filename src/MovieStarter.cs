using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MovieStarter : MonoBehaviour {
	public MovieTexture movTexture;

	void Start(){
		// Texture is assigned before playing; RequireComponent guarantees the AudioSource used
		// below.
		renderer.material.mainTexture = movTexture;
		movTexture.Play();
		audio.Play();
	}
}
