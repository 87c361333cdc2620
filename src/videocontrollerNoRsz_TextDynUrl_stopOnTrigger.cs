/*
 * When a collider leaves this object's trigger, calls MovieController(0) on the video component on
 * Target and turns the object green. Mouse hover, exit and release set the colour to
 * highlightColor or white.
 */
using UnityEngine;

[System.Serializable]
public class videocontrollerNoRsz_TextDynUrl_stopOnTrigger : MonoBehaviour
{
    private videocontrollerNoRsz_TextDynUrl script;
    public GameObject Target;
    public Color highlightColor;

    public videocontrollerNoRsz_TextDynUrl_stopOnTrigger() 
    {
        highlightColor = Color.red;
    }

    public virtual void Start()
    {
        script = (videocontrollerNoRsz_TextDynUrl) Target.GetComponent("videocontrollerNoRsz_TextDynUrl");
    }

    /// <summary>
    /// Any collider leaving counts, because other is never inspected.
    /// </summary>
    public virtual void OnTriggerExit( Collider other  )
    {

        renderer.material.color = Color.green;
        script.MovieController(0);

    }

    public virtual void OnMouseUp()
    {
        renderer.material.color = Color.white;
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
