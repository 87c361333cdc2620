/*
 * Toggles the videocontrollerNoRsz on Target when a collider leaves this trigger, while Update
 * colours the object each frame from that controller's isplaying.
 */
using UnityEngine;
[System.Serializable]
public class VideoPauseTriggerNoRszFirst : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public VideoPauseTriggerNoRszFirst()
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
        // Passes 2 when isplaying is 2 and 1 otherwise; the green set just above lasts only until
        // the next Update.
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
