/*
 * Clicking tints this object green and calls MovieController(2) on the Audiocontroller found by
 * name on Target, and releasing the mouse restores white. RequireComponent makes Unity add an
 * AudioSource here.
 */
using System;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class audiocontroller_pause : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Target;
	public virtual /*UnityEngine.*/void OnMouseDown()
	{
		Audiocontroller a = null;
		a = (Audiocontroller)(object)Target.GetComponent("Audiocontroller");
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.green;
		a.MovieController(2);
	}
	
	public virtual /*UnityEngine.*/void OnMouseUp()
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.white;
	}
}
