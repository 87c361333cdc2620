/*
 * Makes a clickable object toggle the videocontroller on Target. Presses shrink it and call
 * MovieController, and Update colours it each frame from isplaying and the hover flag set by
 * OnMouseEnter and OnMouseExit.
 */
using UnityEngine;
[System.Serializable]
public class videobutton_pause : MonoBehaviour
{
    private videocontroller script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public videobutton_pause()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontroller)Target.GetComponent("videocontroller");
    }
    public virtual void OnMouseDown()
    {
        this.renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        // Chooses 2 if isplaying is 2 and 1 otherwise, so isplaying 3 gives 1.
        script.MovieController(script.isplaying != 2 ? 1 : 2);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        transform.localScale = transform.localScale / 0.9f;
    }
    public virtual void Update()
    {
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
