using UnityEngine;

/// <summary>
/// Shows tableau on this GUITexture only when the entering collider's GameObject has one exact
/// name. Any other collider is ignored.
/// </summary>
public class TableauSwapOnEnter : MonoBehaviour {

public Texture2D normalTex;
public Texture2D hovertex;
public Texture2D tableau;

	void OnTriggerEnter(Collider myTrigger)
	{
					if (myTrigger.gameObject.name == "0-3rd-PC-NooBot-V8")
					guiTexture.texture = tableau;
	}
}
