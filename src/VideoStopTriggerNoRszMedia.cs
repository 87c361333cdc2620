/*
 * Passes 0 to MovieController on the videocontrollerNoRszMedia of Target whenever another collider
 * exits this trigger, and turns the object green. Hover sets highlightColor, and leaving or
 * releasing resets it to white.
 */
using UnityEngine;
[System.Serializable]
public class VideoStopTriggerNoRszMedia : MonoBehaviour
{
    private videocontrollerNoRszMedia script;
    public GameObject Target;
    public Color highlightColor;
    public VideoStopTriggerNoRszMedia()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRszMedia)Target.GetComponent("videocontrollerNoRszMedia");
    }
    public virtual void OnTriggerExit(Collider other)
    {
        this.renderer.material.color = Color.green;
        // Unlike the pause triggers, nothing here repaints per frame, so the green stays until a
        // mouse event changes it.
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
