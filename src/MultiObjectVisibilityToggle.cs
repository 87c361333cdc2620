using UnityEngine;

/// <summary>
/// Shows the renderers of ten assigned objects while any collider stays in this trigger, and hides
/// them otherwise. The trigger callbacks only set boutonOn, and Update applies it every frame.
/// Visibility therefore follows the flag even if other code changes those renderers.
/// </summary>
public class MultiObjectVisibilityToggle : MonoBehaviour {
	public GameObject declencheur;
	public GameObject gameobject1;
	public GameObject gameobject2;
	public GameObject gameobject3;
	public GameObject gameobject4;
	public GameObject gameobject5;
	public GameObject gameobject6;
	public GameObject gameobject7;
	public GameObject gameobject8;
	public GameObject gameobject9;
	public GameObject gameobject10;
	
	private bool boutonOn;
	
	void OnTriggerEnter(Collider other){
		boutonOn = true;
	}
	
	void OnTriggerExit(Collider other){
		boutonOn = false;
	}
	
	/// <summary>
	/// Each of the ten fields must be assigned, because every frame reads each one's renderer and
	/// an unassigned one throws. With two colliders inside, the first to leave sets boutonOn to
	/// false and hides all ten objects.
	/// </summary>
	void Update (){
		var j = true;{
		if (boutonOn==j){
				gameobject1.renderer.enabled = true;
				gameobject2.renderer.enabled = true;
				gameobject3.renderer.enabled = true;
				gameobject4.renderer.enabled = true;
				gameobject5.renderer.enabled = true;
				gameobject6.renderer.enabled = true;
				gameobject7.renderer.enabled = true;
				gameobject8.renderer.enabled = true;
				gameobject9.renderer.enabled = true;
				gameobject10.renderer.enabled = true;

				}
			else{
				gameobject1.renderer.enabled = false;
				gameobject2.renderer.enabled = false;
				gameobject3.renderer.enabled = false;
				gameobject4.renderer.enabled = false;
				gameobject5.renderer.enabled = false;
				gameobject6.renderer.enabled = false;
				gameobject7.renderer.enabled = false;
				gameobject8.renderer.enabled = false;
				gameobject9.renderer.enabled = false;
				gameobject10.renderer.enabled = false;

				}
		}
	}
}
