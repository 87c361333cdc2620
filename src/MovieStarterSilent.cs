using UnityEngine;

/// <summary>
/// At start, shows movTexture on this material and plays it without sound.
/// </summary>
public class MovieStarterSilent : MonoBehaviour {
	
	public MovieTexture movTexture;
	
	void Start(){
		renderer.material.mainTexture = movTexture;
		movTexture.Play();
	}

}
