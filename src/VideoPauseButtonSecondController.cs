/*
 * Makes a clickable object toggle the videocontrollerNoRszXXXX on Target. Start caches it, and a
 * press shrinks the object and calls MovieController. Update recolours the object each frame from
 * isplaying and the rollover flag kept by the enter and exit handlers.
 */
using UnityEngine;
[System.Serializable]
public class VideoPauseButtonSecondController : MonoBehaviour
{
    private videocontrollerNoRszXXXX script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public VideoPauseButtonSecondController()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRszXXXX)Target.GetComponent("videocontrollerNoRszXXXX");
    }
    public virtual void OnMouseDown()
    {
        this.renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        script.MovieController(script.isplaying != 2 ? 1 : 2);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        transform.localScale = transform.localScale / 0.9f;
    }
    public virtual void Update()
    {
        // Green wins whenever isplaying is 3, so hovering then shows no highlight; otherwise
        // rollover picks white or highlightColor.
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
