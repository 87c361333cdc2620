/*
 * A click on this object's collider pauses or resumes the movie on its material, but only if Fire1
 * went down in that same frame.
 */
using UnityEngine;

public class ButtonMovieToggle : MonoBehaviour {
	public ButtonMovieToggle(){}
	void OnMouseDown()
	{
    if(Input.GetButtonDown("Fire1"))
			if (((MovieTexture)renderer.material.mainTexture).isPlaying) ((MovieTexture)renderer.material.mainTexture).Pause();
			else ((MovieTexture)renderer.material.mainTexture).Play();
	}
}
