/*
 * Turns this object into a play button for the video component on Target. The first press sends
 * that component a reveilleVideo message, and later presses call MovieController(1). Update
 * colours the button green while the component's isplaying is positive; otherwise it is white, or
 * highlightColor while hovered.
 */
using UnityEngine;

[System.Serializable]
public class videocontrollerNoRsz_TextDynUrl_play : MonoBehaviour
{
    private videocontrollerNoRsz_TextDynUrl script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;

    public int rollover;

    public videocontrollerNoRsz_TextDynUrl_play() 
    {
        highlightColor = Color.red;
    }

    public virtual void Start()
    {
        script = (videocontrollerNoRsz_TextDynUrl) Target.GetComponent("videocontrollerNoRsz_TextDynUrl");
        videochargee = 0;
        return;
    }

    public virtual void OnMouseDown()
    {
        Debug.Log("appuye sur play");
        transform.localScale = transform.localScale * 0.9f;

        // videochargee stays 1 after the first press, so the message goes out only once after each
        // Start.
        if (videochargee == 0) 
        {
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
        // Dividing by 0.9 undoes the press shrink; for example, a scale of 1 becomes 0.9 on press
        // and returns to 1 on release.
        transform.localScale = transform.localScale / 0.9f;
    }

    public virtual void Update()
    {
        if (script.isplaying > 0) {
            renderer.material.color = Color.green;
        }
        else {
            renderer.material.color = (rollover == 0 ? Color.white : highlightColor);
        }
        return;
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
