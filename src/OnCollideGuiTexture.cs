using UnityEngine;

/// <summary>
/// Any collision makes the assigned GUITexture visible. Nothing here hides it again.
/// </summary>
public class OnCollideGuiTexture : MonoBehaviour {

public GUITexture tex;

void OnCollisionEnter(Collision collision)
{
    tex.enabled = true;
}
}
