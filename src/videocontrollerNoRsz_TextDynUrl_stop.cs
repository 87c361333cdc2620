/*
 * Makes this object a stop button for the video component on Target. A press calls
 * MovieController(0), turns the object green and shrinks it to 90 percent. Release, hover and exit
 * set the colour to white or highlightColor.
 */
using UnityEngine;

[System.Serializable]
public class videocontrollerNoRsz_TextDynUrl_stop : MonoBehaviour
{
    private videocontrollerNoRsz_TextDynUrl script;
    public GameObject Target;
    public Color highlightColor;

    public videocontrollerNoRsz_TextDynUrl_stop() 
    {
        highlightColor = Color.red;
    }

    public virtual void Start()
    {
        // Target must carry a component of this type name before any press, because script is used
        // without a check.
        script = (videocontrollerNoRsz_TextDynUrl) Target.GetComponent("videocontrollerNoRsz_TextDynUrl");
    }

    public virtual void OnMouseDown()
    {
        renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        script.MovieController(0);
    }

    public virtual void OnMouseUp()
    {
        renderer.material.color = Color.white;
        // Dividing by 0.9 restores the scale that the press reduced.
        transform.localScale = transform.localScale / 0.9f;
    }

    public virtual void OnMouseEnter()
    {
        renderer.material.color = highlightColor;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }
}
