/*
 * Makes a clickable object call AudioVideoController on the audiovideocontroller_TextDynUrl
 * attached to Target. The object turns green and shrinks to 90 percent while pressed, and shows
 * highlightColor while hovered.
 */
using UnityEngine;
[System.Serializable]
public class audiovideocontroller_TextDynUrl_stop : MonoBehaviour
{
    private audiovideocontroller_TextDynUrl script;
    public GameObject Target;
    public Color highlightColor;
    public audiovideocontroller_TextDynUrl_stop()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        // Target must hold an audiovideocontroller_TextDynUrl; GetComponent returns null
        // otherwise, and the press handler then fails on script.
        script = (audiovideocontroller_TextDynUrl)Target.GetComponent("audiovideocontroller_TextDynUrl");
    }
    public virtual void OnMouseDown()
    {
        this.renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        // 0 stops the screen.
        script.AudioVideoController(0);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        // Divides by the same 0.9 factor, returning a scale of 0.9 to 1.
        transform.localScale = transform.localScale / 0.9f;
    }
    public virtual void OnMouseEnter()
    {
        this.renderer.material.color = highlightColor;
    }
    public virtual void OnMouseExit()
    {
        this.renderer.material.color = Color.white;
    }
}
