/*
 * Stops the videocontrollerNoRszXXXX on Target when the object is pressed, colouring it green
 * while held, highlightColor on hover and white otherwise.
 */
using UnityEngine;
[System.Serializable]
public class VideoStopButtonSecondController : MonoBehaviour
{
    private videocontrollerNoRszXXXX script;
    public GameObject Target;
    public Color highlightColor;
    public VideoStopButtonSecondController()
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
        script.MovieController(0);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        // Undoes the 0.9 shrink from OnMouseDown; Unity calls OnMouseUp after a press on the same
        // collider, so the two stay paired.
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
