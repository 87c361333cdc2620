/*
 * Turns a clickable object into a play button for Target. The first press wakes the video by
 * message, and later presses call MovieController(1) on the cached videocontrollerNoRszMedia.
 * Update paints the button green while isplaying is positive.
 */
using UnityEngine;
[System.Serializable]
public class VideoPlayButtonNoRszMedia : MonoBehaviour
{
    private videocontrollerNoRszMedia script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;
    public int rollover;
    public VideoPlayButtonNoRszMedia()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRszMedia)Target.GetComponent("videocontrollerNoRszMedia");
        // Resets the load flag at start, overriding any value set in the inspector, so the first
        // press always sends the wake message.
        videochargee = 0;
    }
    public virtual void OnMouseDown()
    {
        Debug.Log("appuye sur play");
        transform.localScale = transform.localScale * 0.9f;
        if (videochargee == 0)
        {
            // SendMessage invokes reveilleVideo by name on Target's components.
            Target.SendMessage("reveilleVideo");
            videochargee = 1;
        }
        else
        {
            script.MovieController(1);
        }
    }
    public virtual void OnMouseUp()
    {
        transform.localScale = transform.localScale / 0.9f;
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
    public virtual void OnMouseEnter()
    {
        rollover = 1;
    }
    public virtual void OnMouseExit()
    {
        rollover = 0;
    }
}
