/*
 * Play button for the Audiocontroller on Target: Start caches the component, a click calls
 * MovieController(1), and Update paints the button green while the controller's isplaying flag is
 * true and white otherwise.
 */
using System;

[Serializable]
public class audiocontroller_play : UnityEngine.MonoBehaviour
{
	private Audiocontroller script;
	public UnityEngine.GameObject Target;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (Audiocontroller)(object)Target.GetComponent("Audiocontroller");
	}
	
	public virtual /*UnityEngine.*/void OnMouseDown()
	{
		script.MovieController(1);
	}
	
	public virtual /*UnityEngine.*/void Update()
	{
		if (script.isplaying)
		{
			((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.green;
		}
		else
		{
			((UnityEngine.Component)this).renderer.material.color = UnityEngine.Color.white;
		}
	}
}
