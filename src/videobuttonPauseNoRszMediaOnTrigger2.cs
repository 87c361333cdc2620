/*
 * Toggles the videocontrollerNoRszMedia on Target when a collider exits this trigger, and Update
 * recolours the object every frame from isplaying.
 */
using UnityEngine;
[System.Serializable]
public class videobuttonPauseNoRszMediaOnTrigger2 : MonoBehaviour
{
    private videocontrollerNoRszMedia script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public videobuttonPauseNoRszMediaOnTrigger2()
    {
        highlightColor = Color.blue;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRszMedia)Target.GetComponent("videocontrollerNoRszMedia");
    }
    public virtual void OnTriggerExit(Collider other)
    {
        this.renderer.material.color = Color.green;
        // Sends 2 only while isplaying is 2, else 1; the green above is replaced by Update on the
        // next frame.
        script.MovieController(script.isplaying != 2 ? 1 : 2);
    }
    public virtual void Update()
    {
        if (script.isplaying > 0)
        {
            this.renderer.material.color = Color.blue;
        }
        else
        {
            this.renderer.material.color = rollover == 0 ? Color.white : (Color)highlightColor;
        }
    }
}
