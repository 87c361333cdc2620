/*
 * Toggles the videocontrollerNoRszXXXX on Target when a collider leaves this trigger, and Update
 * recolours the object every frame from that controller's isplaying.
 */
using UnityEngine;
[System.Serializable]
public class VideoPauseTriggerSecondController : MonoBehaviour
{
    private videocontrollerNoRszXXXX script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public VideoPauseTriggerSecondController()
    {
        highlightColor = Color.blue;
    }
    public virtual void Start()
    {
        // Target must carry a videocontrollerNoRszXXXX; if not, GetComponent returns null and the
        // later calls on script fail.
        script = (videocontrollerNoRszXXXX)Target.GetComponent("videocontrollerNoRszXXXX");
    }
    public virtual void OnTriggerExit(Collider other)
    {
        this.renderer.material.color = Color.green;
        script.MovieController(script.isplaying != 2 ? 1 : 2);
    }
    public virtual void Update()
    {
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
