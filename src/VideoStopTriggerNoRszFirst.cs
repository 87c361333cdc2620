/*
 * Stops the videocontrollerNoRsz on Target, by passing 0 to MovieController, when a collider
 * leaves this trigger; mouse hover and release only change the object's colour.
 */
using UnityEngine;
[System.Serializable]
public class VideoStopTriggerNoRszFirst : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public Color highlightColor;
    public VideoStopTriggerNoRszFirst()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        // Caching in Start means Target must already hold a videocontrollerNoRsz then; otherwise
        // script stays null.
        script = (videocontrollerNoRsz)Target.GetComponent("videocontrollerNoRsz");
    }
    public virtual void OnTriggerExit(Collider other)
    {
        this.renderer.material.color = Color.green;
        script.MovieController(0);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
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
