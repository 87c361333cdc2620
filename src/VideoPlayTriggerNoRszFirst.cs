/*
 * Plays the video on Target when colliders enter this trigger. The first entry sends reveilleVideo
 * and later entries call MovieController(1) on the cached videocontrollerNoRsz. Update colours the
 * object from isplaying and rollover.
 */
using UnityEngine;
[System.Serializable]
public class VideoPlayTriggerNoRszFirst : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;
    public int rollover;
    public VideoPlayTriggerNoRszFirst()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRsz)Target.GetComponent("videocontrollerNoRsz");
        videochargee = 0;
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log("appuye sur play");
        if (videochargee == 0)
        {
            Target.SendMessage("reveilleVideo");
            videochargee = 1;
            // rollover here marks the first entry, so the object shows highlightColor until
            // isplaying turns positive; later entries clear it back to white.
            rollover = 1;
        }
        else
        {
            script.MovieController(1);
            rollover = 0;
        }
    }
    public virtual void OnMouseUp()
    {
    }
    public virtual void Update()
    {
        if (script.isplaying > 0)
        {
            this.renderer.material.color = Color.green;
        }
        else
        {
            this.renderer.material.color = rollover == 0 ? Color.white : (Color)highlightColor;
        }
    }
}
