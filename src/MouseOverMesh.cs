using UnityEngine;

/// <summary>
/// Tints the material on hover and resets it to white on exit. A press scales the object up 1.5x
/// and saves a screenshot to a fixed file name, and the release scales it back.
/// </summary>
public class MouseOverMesh : MonoBehaviour {
public Color highlightColor = Color.red;

void OnMouseEnter () {
renderer.material.color = highlightColor;
}

void OnMouseExit(){
renderer.material.color = Color.white;
}

void OnMouseDown(){
transform.localScale *= 1.5f;
Application.CaptureScreenshot ("Screenshot.png");
}

void OnMouseUp(){
transform.localScale /= 1.5f;
}
}
