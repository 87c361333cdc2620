/*
 * Makes a clickable object toggle the audiovideocontroller on Target through AudioVideoController.
 * It shrinks while pressed and is recoloured each frame from the controller's isplaying and the
 * hover flag.
 */
using UnityEngine;
[System.Serializable]
public class audiovideocontroller_pause : MonoBehaviour
{
    public GameObject Target;
    public int rollover;
    private audiovideocontroller script;
    public Color highlightColor;
    public audiovideocontroller_pause()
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
        // Passes 2 when isplaying is 2 and 1 for anything else, so 0, 1 and 3 all pass 1.
        script.AudioVideoController(script.isplaying != 2 ? 1 : 2);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        transform.localScale = transform.localScale / 0.9f;
    }
    public virtual void Update()
    {
        // Runs every frame, so it replaces the green or white written by the mouse handlers.
        this.renderer.material.color = script.isplaying == 3 ? Color.green : rollover == 0 ? Color.white : (Color)highlightColor;
    }
    public virtual void OnMouseEnter()
    {
        rollover = 1;
    }
    public virtual void OnMouseExit()
    {
        rollover = 0;
    }
}
