/*
 * Makes a clickable object a play button for the videocontroller on Target. The first press sends
 * reveilleVideo to Target and each later one calls MovieController(1). Update shows green while
 * isplaying is positive.
 */
using UnityEngine;
[System.Serializable]
public class videobutton_play : MonoBehaviour
{
    private videocontroller script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;
    public int rollover;
    public videobutton_play()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontroller)Target.GetComponent("videocontroller");
        videochargee = 0;
    }
    public virtual void OnMouseDown()
    {
        Debug.Log("appuye sur play");
        transform.localScale = transform.localScale * 0.9f;
        // videochargee switches the press from the wake message to MovieController(1); it is only
        // set back to 0 in Start.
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
        // Divides by 0.9 to undo the press shrink.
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
