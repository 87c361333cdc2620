using UnityEngine;

/// <summary>
/// Shows gameobject1's renderer while any collider stays in this trigger, and hides it otherwise.
/// Update applies the flag set by the trigger callbacks, so the renderer is rewritten every frame.
/// </summary>
public class SingleObjectVisibilityToggle : MonoBehaviour {
public GameObject declencheur;
public GameObject gameobject1;

private bool boutonOn;

void OnTriggerEnter(Collider other){
boutonOn = true;
}

void OnTriggerExit(Collider other){
boutonOn = false;
}

void Update (){
var j = true;{
if (boutonOn==j){
gameobject1.renderer.enabled = true;
}
else{
gameobject1.renderer.enabled = false;
}
}
}
}
