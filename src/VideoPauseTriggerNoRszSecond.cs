/*
 * Toggles the videocontrollerNoRsz on Target whenever another collider exits this trigger, and
 * recolours the object every frame from the controller's isplaying.
 */
using UnityEngine;
[System.Serializable]
public class VideoPauseTriggerNoRszSecond : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public VideoPauseTriggerNoRszSecond()
    {
        highlightColor = Color.blue;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRsz)Target.GetComponent("videocontrollerNoRsz");
    }
    public virtual void OnTriggerExit(Collider other)
    {
        this.renderer.material.color = Color.green;
        script.MovieController(script.isplaying != 2 ? 1 : 2);
    }
    public virtual void Update()
    {
        // Any positive isplaying paints blue; at 0 or below, a zero rollover gives white and any
        // other value gives highlightColor.
        if (script.isplaying > 0)
        {
            this.renderer.material.color = Color.blue;
        }
        else
        {
            this.renderer.material.color = rollover == 0 ? Color.white : (Color)highlightColor;
        }
    }
}
