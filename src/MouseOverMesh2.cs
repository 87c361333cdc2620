using UnityEngine;

/// <summary>
/// Tints the material on hover and whitens it on exit. While pressed, the object is scaled up 1.5x.
/// </summary>
public class MouseOverMesh2 : MonoBehaviour {
public Color highlightColor = Color.red;

void OnMouseEnter () {
renderer.material.color = highlightColor;
}

void OnMouseExit(){
renderer.material.color = Color.white;
}

void OnMouseDown(){
transform.localScale *= 1.5f;
}

void OnMouseUp(){
transform.localScale /= 1.5f;
}
}
