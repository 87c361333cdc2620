/*
 * Makes a clickable object toggle the videocontrollerNoRszMedia found on Target. Start caches that
 * component, and a press shrinks the object and calls MovieController. Update repaints the object
 * every frame from the controller's isplaying and the hover flag.
 */
using UnityEngine;
[System.Serializable]
public class VideoPauseButtonNoRszMedia : MonoBehaviour
{
    private videocontrollerNoRszMedia script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public VideoPauseButtonNoRszMedia()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRszMedia)Target.GetComponent("videocontrollerNoRszMedia");
    }
    public virtual void OnMouseDown()
    {
        this.renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        // Passes 2 only when isplaying is 2; any other value, such as 0 or 3, passes 1.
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
