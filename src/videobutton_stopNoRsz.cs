/*
 * Makes a clickable object pass 0 to MovieController on the videocontrollerNoRsz of Target,
 * showing green during the press, highlightColor on hover and white otherwise.
 */
using UnityEngine;
[System.Serializable]
public class videobutton_stopNoRsz : MonoBehaviour
{
    private videocontrollerNoRsz script;
    public GameObject Target;
    public Color highlightColor;
    public videobutton_stopNoRsz()
    {
        highlightColor = Color.red;
    }
    public virtual void Start()
    {
        // Start runs once, so the component is fetched a single time; without a
        // videocontrollerNoRsz on Target, script is null.
        script = (videocontrollerNoRsz)Target.GetComponent("videocontrollerNoRsz");
    }
    public virtual void OnMouseDown()
    {
        this.renderer.material.color = Color.green;
        transform.localScale = transform.localScale * 0.9f;
        script.MovieController(0);
    }
    public virtual void OnMouseUp()
    {
        this.renderer.material.color = Color.white;
        transform.localScale = transform.localScale / 0.9f;
    }
    public virtual void OnMouseEnter()
    {
        this.renderer.material.color = highlightColor;
    }
    public virtual void OnMouseExit()
    {
        this.renderer.material.color = Color.white;
    }
}
