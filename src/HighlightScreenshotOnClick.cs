/*
 * Tints the material on hover and resets it to white on exit. While pressed, the object is scaled
 * up 1.5x and a screenshot is saved to a fixed file name.
 */
using UnityEngine;

public class HighlightScreenshotOnClick : MonoBehaviour {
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
