using UnityEngine;

/// <summary>
/// Trigger entry tints the object and shrinks it to 0.8x. Exit whitens it and divides by 0.8 to
/// restore its size.
/// </summary>
public class OnTriggerColorMeshsizered : MonoBehaviour {
public Color highlightColor = Color.red;

void OnTriggerEnter () {
renderer.material.color = highlightColor;
transform.localScale *= .8f;
}

void OnTriggerExit(){
renderer.material.color = Color.white;
transform.localScale /= .8f;
}
}
