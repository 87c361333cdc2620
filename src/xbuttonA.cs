/*
 * Links this object to an xcontroller on Target. Hovering shows image num, leaving restores index
 * 0, and a press plays movie num.
 */
using UnityEngine;

[System.Serializable]
public class xbuttonA : MonoBehaviour
{
    public GameObject Target;
    public int num;
    private xcontroller script;

    public virtual void Start()
    {
        renderer.material.color = Color.white;
        script = (xcontroller) Target.GetComponent("xcontroller");
        // Index 0 makes the controller show its default texture, or the movie if one is already
        // playing.
        script.displayimage(0);
        return;
    }

    public virtual void OnMouseDown()
    {
        script.playmovie(num);
    }

    public virtual void OnMouseUp()
    {
    }

    public virtual void OnMouseEnter()
    {
        renderer.material.color = Color.green;
        script.displayimage(num);
        return;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
        script.displayimage(0);
        return;
    }
}
