using UnityEngine;

public class ProximityMoviePlayer : MonoBehaviour {
public GameObject targetObj;
public float proximity;
private bool buttonOn;


	public ProximityMoviePlayer()
	{
		// Default only; a value saved in the inspector replaces it.
		proximity = 3;
	}

	void Update () {
	
	float dist = Vector3.Distance(targetObj.transform.position, transform.position);
	// mainTexture must be a MovieTexture or the cast throws.
	// Toggles once as the target comes near and once as it goes away; buttonOn holds whether it was near.
	if ((dist < proximity) != buttonOn) {
	buttonOn = dist < proximity;
	if (((MovieTexture)renderer.material.mainTexture).isPlaying) ((MovieTexture)renderer.material.mainTexture).Pause();
	else ((MovieTexture)renderer.material.mainTexture).Play();
	}
	
	}

}
