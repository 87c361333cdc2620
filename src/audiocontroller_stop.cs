/*
 * Stop button for the Audiocontroller on Target: the component is cached in Start, a click turns
 * the button green and calls MovieController(0), and mouse release turns it white again.
 */
using System;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class audiocontroller_stop : UnityEngine.MonoBehaviour
{
	private Audiocontroller script;
	public UnityEngine.GameObject Target;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (Audiocontroller)(object)Target.GetComponent("Audiocontroller");
	}
	
	public virtual /*UnityEngine.*/void OnMouseDown()
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.green;
		script.MovieController(0);
	}
	
	public virtual /*UnityEngine.*/void OnMouseUp()
	{
		((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.white;
	}
}
