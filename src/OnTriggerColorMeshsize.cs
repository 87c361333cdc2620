using UnityEngine;

/// <summary>
/// On trigger entry the object turns highlightColor and grows 1.5x. On exit it turns white and
/// scales back by the same factor.
/// </summary>
public class OnTriggerColorMeshsize : MonoBehaviour {
public Color highlightColor = Color.red;

void OnTriggerEnter () {
renderer.material.color = highlightColor;
transform.localScale *= 1.5f;
}

void OnTriggerExit(){
renderer.material.color = Color.white;
transform.localScale /= 1.5f;
}
}
