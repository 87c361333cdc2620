/*
 * Starts the video on Target from trigger entries. The first entry sends reveilleVideo and the
 * rest call MovieController(1) on the videocontrollerNoRsz cached in Start. Update repaints the
 * object each frame.
 */
using UnityEngine;
[System.Serializable]
public class VideoPlayTriggerNoRszSecond : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;
    public int rollover;
    public VideoPlayTriggerNoRszSecond()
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
        // Green whenever isplaying is positive; otherwise highlightColor after the first entry,
        // since rollover is 1, and white after any later entry.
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
