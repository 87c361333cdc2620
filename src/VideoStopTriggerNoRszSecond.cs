/*
 * Sends 0 to the videocontrollerNoRsz on Target through MovieController each time a collider
 * leaves this trigger, with mouse hover and release only swapping the object's colour.
 */
using UnityEngine;
[System.Serializable]
public class VideoStopTriggerNoRszSecond : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public Color highlightColor;
    public VideoStopTriggerNoRszSecond()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRsz)Target.GetComponent("videocontrollerNoRsz");
    }
    public virtual void OnTriggerExit(Collider other)
    {
        this.renderer.material.color = Color.green;
        // No Update runs here, so the green set above remains until OnMouseEnter, OnMouseExit or
        // OnMouseUp overwrites it.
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
