/*
 * Makes a clickable object toggle the videocontrollerNoRsz on Target through MovieController. It
 * shrinks while pressed and is repainted every frame from isplaying and the rollover flag.
 */
using UnityEngine;
[System.Serializable]
public class videobutton_pauseNoRsz : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public Color highlightColor;
    public int rollover;
    public videobutton_pauseNoRsz()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        script = (videocontrollerNoRsz)Target.GetComponent("videocontrollerNoRsz");
    }
    public virtual void OnMouseDown()
    {
        this.renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        script.MovieController(script.isplaying != 2 ? 1 : 2);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        transform.localScale = transform.localScale / 0.9f;
    }
    public virtual void Update()
    {
        // isplaying 3 gives green regardless of hover; any other value shows highlightColor when
        // rollover is 1 and white when it is 0.
        this.renderer.material.color = script.isplaying == 3 ? Color.green : rollover == 0 ? Color.white : (Color)highlightColor;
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
