/*
 * Makes a clickable object a play button for the videocontrollerNoRszXXXX on Target. The first
 * press sends reveilleVideo to Target and every later press calls MovieController(1). Update shows
 * green while isplaying is above 0 and the hover colour otherwise.
 */
using UnityEngine;
[System.Serializable]
public class VideoPlayButtonSecondController : MonoBehaviour
{
    private videocontrollerNoRszXXXX script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;
    public int rollover;
    public VideoPlayButtonSecondController()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRszXXXX)Target.GetComponent("videocontrollerNoRszXXXX");
        videochargee = 0;
    }
    public virtual void OnMouseDown()
    {
        Debug.Log("appuye sur play");
        transform.localScale = transform.localScale * 0.9f;
        // videochargee stays 1 after the first press, so press one sends the message and presses
        // two and three both call MovieController(1).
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
