using UnityEngine;

/// <summary>
/// Colours the GUIText material with highlightColor while hovered, and white otherwise.
/// </summary>
public class MouseOverText2 : MonoBehaviour {

	public Color highlightColor = Color.yellow;

	void OnMouseEnter () {
		guiText.material.color = highlightColor;
		}

	void OnMouseExit (){
		guiText.material.color = Color.white;
		}
}
