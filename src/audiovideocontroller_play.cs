/*
 * Makes a clickable object a play button for the audiovideocontroller on Target. The first press
 * sends reveilleAudioVideo to Target and later presses call AudioVideoController(1). Update
 * colours the object green while isplaying is positive.
 */
using UnityEngine;
[System.Serializable]
public class audiovideocontroller_play : MonoBehaviour
{
    private audiovideocontroller script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;
    public int rollover;
    public audiovideocontroller_play()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (audiovideocontroller)Target.GetComponent("audiovideocontroller");
        // Cleared in Start so the first press after loading always takes the message branch,
        // whatever the inspector held.
        videochargee = 0;
    }
    public virtual void OnMouseDown()
    {
        Debug.Log("appuye sur play");
        transform.localScale = transform.localScale * 0.9f;
        if (videochargee == 0)
        {
            Target.SendMessage("reveilleAudioVideo");
            videochargee = 1;
        }
        else
        {
            script.AudioVideoController(1);
        }
    }
    public virtual void OnMouseUp()
    {
        transform.localScale = transform.localScale / 0.9f;
    }
    public virtual void Update()
    {
        // At 0 or below, hover decides: rollover 1 shows highlightColor, 0 shows white.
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
