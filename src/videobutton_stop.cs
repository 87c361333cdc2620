/*
 * Makes a clickable object pass 0 to MovieController on the videocontroller of Target. The object
 * turns green and shrinks to 90 percent during the press, and shows highlightColor while hovered.
 */
using UnityEngine;
[System.Serializable]
public class videobutton_stop : MonoBehaviour
{
    private videocontroller script;
    public GameObject Target;
    public Color highlightColor;
    public videobutton_stop()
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
        script.MovieController(0);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        // Paired with the shrink in OnMouseDown: 1 goes to 0.9 on press and back to 1 here.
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
