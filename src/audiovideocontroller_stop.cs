/*
 * Makes a clickable object pass 0 to AudioVideoController on the audiovideocontroller held by
 * Target. The object turns green and shrinks to 90 percent during the press, and shows
 * highlightColor during hover.
 */
using UnityEngine;
[System.Serializable]
public class audiovideocontroller_stop : MonoBehaviour
{
    private audiovideocontroller script;
    public GameObject Target;
    public Color highlightColor;
    public audiovideocontroller_stop()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (audiovideocontroller)Target.GetComponent("audiovideocontroller");
    }
    public virtual void OnMouseDown()
    {
        this.renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        script.AudioVideoController(0);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        // Restores the scale OnMouseDown reduced: 1 becomes 0.9 on press and 1 again here.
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
