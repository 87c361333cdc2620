/*
 * Toggles the material's movie and this object's audio together when a collision is faster than
 * 0.001 relative speed. A paused pair resumes and a playing pair pauses. mix blends two values
 * with operators looked up at run time.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[RequireComponent(typeof(AudioSource))]
public class AudioCollisionToggle : MonoBehaviour {
	
	public AudioCollisionToggle(){}
	
	/// <summary>
	/// Returns x + (y - x) * lrp; for x=2, y=10 and lrp=0.25 it gives 2 + 8 * 0.25 = 4.
	/// </summary>
	[DuckTyped]
public virtual object mix(object x, object y, object lrp)
{
    return RuntimeServices.InvokeBinaryOperator("op_Addition", x, RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Subtraction", y, x), lrp));
}
	
	void OnCollisionEnter (Collision collision) {
	if (!(collision.relativeVelocity.magnitude <= 0.001f)){
	if (((MovieTexture)renderer.material.mainTexture).isPlaying){
	((MovieTexture)renderer.material.mainTexture).Pause();
	audio.Pause();
	} else {
	((MovieTexture)renderer.material.mainTexture).Play();
	audio.Play();
	}
	}
	}
}
