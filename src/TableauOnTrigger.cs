using UnityEngine;

/// <summary>
/// Any collider entering this trigger sets this GUITexture to tableau. Nothing here changes it
/// back.
/// </summary>
public class TableauOnTrigger : MonoBehaviour {

	public Texture2D normalTex;
	public Texture2D hovertex;
	public Texture2D tableau;

	void OnTriggerEnter(Collider other)
		{
		guiTexture.texture = tableau;
		}

}
