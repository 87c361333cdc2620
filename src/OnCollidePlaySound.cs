/*
 * When another collider enters its trigger, turns the object green, plays the impact clip once and
 * shrinks it to 90 percent. On exit it turns black, restores the scale and resets lectureaudio.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class OnCollidePlaySound : MonoBehaviour
{
	public Color highlightColor;
	public int rollover;
	public AudioClip impact;
	public GameObject Target;
	public int lectureaudio;
	public OnCollidePlaySound() : base()
	{
		this.highlightColor = Color.red;
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		this.renderer.material.color = Color.green;
		Debug.Log("appuye sur play");
		this.audio.PlayOneShot(this.impact);
		this.transform.localScale = this.transform.localScale * 0.9f;
		// lectureaudio becomes 1 on a first entry and 2 on any later entry before an exit sets it
		// back to 0.
		if (this.lectureaudio == 0)
		{
			this.lectureaudio = 1;
		}
		else
		{
			this.lectureaudio = 2;
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		this.renderer.material.color = Color.black;
		Debug.Log("Black");
		// Dividing by 0.9 undoes the shrink from entry, so a scale of 1 goes to 0.9 and back to 1.
		this.transform.localScale = this.transform.localScale / 0.9f;
		this.lectureaudio = 0;
	}
	public virtual void Main()
	{
	}
}
