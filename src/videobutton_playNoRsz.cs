/*
 * Makes a clickable object a play button for the videocontrollerNoRsz on Target. The first press
 * sends reveilleVideo and later presses call MovieController(1). Update colours the object green
 * while isplaying is above 0, and otherwise by hover.
 */
using UnityEngine;
[System.Serializable]
public class videobutton_playNoRsz : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;
    public int rollover;
    public videobutton_playNoRsz()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        // Target must hold a videocontrollerNoRsz, or script is null and Update fails.
        script = (videocontrollerNoRsz)Target.GetComponent("videocontrollerNoRsz");
        videochargee = 0;
    }
    public virtual void OnMouseDown()
    {
        Debug.Log("appuye sur play");
        transform.localScale = transform.localScale * 0.9f;
        // Only the first press sends the message: presses one, two and three give the message,
        // MovieController(1) and MovieController(1).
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
