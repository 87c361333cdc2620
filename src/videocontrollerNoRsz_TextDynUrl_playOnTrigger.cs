/*
 * Drives the video component on Target from trigger entries. The first collider to enter sends a
 * reveilleVideo message, and later entries call MovieController(1). Update colours the object
 * green while isplaying is positive; otherwise the rollover flag picks the colour.
 */
using UnityEngine;

[System.Serializable]
public class videocontrollerNoRsz_TextDynUrl_playOnTrigger : MonoBehaviour
{
    private videocontrollerNoRsz_TextDynUrl script;
    public GameObject Target;
    public int videochargee;
    public Color highlightColor;

    public int rollover;

    public videocontrollerNoRsz_TextDynUrl_playOnTrigger() 
    {
        highlightColor = Color.red;
    }

    public virtual void Start()
    {
        script = (videocontrollerNoRsz_TextDynUrl) Target.GetComponent("videocontrollerNoRsz_TextDynUrl");
        videochargee = 0;
        return;
    }

    /// <summary>
    /// Any collider counts, because other is never inspected.
    /// </summary>
    public virtual void OnTriggerEnter( Collider other  )
    {
        Debug.Log("appuye sur play");

        if (videochargee == 0) 
        {
            Target.SendMessage("reveilleVideo");
            videochargee = 1;
            // Here rollover marks the first entry, so the object shows highlightColor until the
            // next entry clears the flag.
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
        if (script.isplaying > 0) {
            renderer.material.color = Color.green;
        }
        else {
            renderer.material.color = (rollover == 0 ? Color.white : highlightColor);
        }
        return;
    }
}
