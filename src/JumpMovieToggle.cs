using UnityEngine;


/// <summary>
/// Each frame in which Jump is pressed pauses the material's movie if it is playing, and plays it
/// otherwise.
/// </summary>
public class JumpMovieToggle : MonoBehaviour {
	
	public JumpMovieToggle() {}
	
	void Update() {
	    if (Input.GetButtonDown("Jump"))
			if (((MovieTexture)renderer.material.mainTexture).isPlaying) ((MovieTexture)renderer.material.mainTexture).Pause();
			else ((MovieTexture)renderer.material.mainTexture).Play();
		}
}
