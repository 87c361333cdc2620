/*
 * Draws a labelled volume slider in the top-left corner on every GUI pass and applies its 0–10
 * value to the global listener volume.
 */
using System;
using UnityEngine;
[Serializable]
public class AudioSliderVolume : MonoBehaviour
{
	public float ValeurCurseurHorizontal;
	[NonSerialized]
	public static float volume;
	public AudioSliderVolume() : base()
	{
		this.ValeurCurseurHorizontal = 2f;
	}
	public virtual void OnGUI()
	{
		this.ValeurCurseurHorizontal = GUI.HorizontalSlider(new Rect(0f, 25f, 100f, 20f), this.ValeurCurseurHorizontal, 0f, 10f);
		GUI.Box(new Rect(0f, 0f, 100f, 35f), "Volume");
		// Dividing by 10 maps the 0–10 slider range onto the 0–1 listener range, so the default 2
		// gives 0.2.
		AudioListener.volume = this.ValeurCurseurHorizontal / 10f;
	}
	public virtual void Main()
	{
	}
}
