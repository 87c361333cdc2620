/*
 * Makes a clickable object stop the videocontrollerNoRszMedia on Target by passing 0 to
 * MovieController on press, with colour and scale changes as press and hover feedback.
 */
using UnityEngine;
[System.Serializable]
public class VideoStopButtonNoRszMedia : MonoBehaviour
{
    private videocontrollerNoRszMedia script;
    public GameObject Target;
    public Color highlightColor;
    public VideoStopButtonNoRszMedia()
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
        // Shrinks to 90 percent on press; OnMouseUp divides by 0.9, so a scale of 1 goes to 0.9
        // and back to 1.
        transform.localScale = transform.localScale * 0.9f;
        script.MovieController(0);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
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
