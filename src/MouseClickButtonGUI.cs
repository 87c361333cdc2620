/*
 * Swaps the GUITexture image to hovertex on hover and tableau on click, and to normalTex on exit,
 * which also replaces a clicked tableau.
 */
using UnityEngine;

public class MouseClickButtonGUI : MonoBehaviour {

public Texture2D normalTex;
public Texture2D hovertex;
public Texture2D tableau;

void OnMouseEnter(){guiTexture.texture = hovertex;}
void OnMouseExit(){guiTexture.texture = normalTex;}
void OnMouseDown(){guiTexture.texture = tableau;}
}
