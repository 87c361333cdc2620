/*
 * Each collision with relative speed above 0.001 pauses the material's movie if it is playing, and
 * starts it otherwise.
 */
using UnityEngine;

public class CollisionMoviePause : MonoBehaviour
{
	public CollisionMoviePause(){}
	
	void OnCollisionEnter (Collision collision) {
	 	if (!(collision.relativeVelocity.magnitude <= 0.001f)){
			if (((MovieTexture)renderer.material.mainTexture).isPlaying) ((MovieTexture)renderer.material.mainTexture).Pause();
			else ((MovieTexture)renderer.material.mainTexture).Play();
			}
	}
}
