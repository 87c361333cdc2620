/*
 * Any collision with relative speed above 0.001 flips the material's movie between paused and
 * playing. The main texture must be a MovieTexture or the cast throws.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

public class CollisionMoviePauseToggle : MonoBehaviour {
	
	
	/// <summary>
	/// Computes x + (y - x) * lrp through run-time operator dispatch, so any operand types with
	/// those operators work; for x=0, y=4 and lrp=0.5 it gives 2.
	/// </summary>
	[DuckTyped]
	public virtual object mix(object x, object y, object lrp)
	{
	    return RuntimeServices.InvokeBinaryOperator("op_Addition", x, RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Subtraction", y, x), lrp));
	}
	
		void OnCollisionEnter (Collision collision) {
	 	if (!(collision.relativeVelocity.magnitude <= 0.001f))
			if (((MovieTexture)renderer.material.mainTexture).isPlaying)
				((MovieTexture)renderer.material.mainTexture).Pause();
			else ((MovieTexture)renderer.material.mainTexture).Play();
		}
	}
