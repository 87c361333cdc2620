/*
 * Pressing the mouse on this object's collider opens one fixed local JPG image, in a way that
 * depends on the platform.
 */
using UnityEngine;

[System.Serializable]
public class OpenSi4Image09 : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        // Web players run window.open in the host page's JavaScript; other platforms use OpenURL.
        if (((Application.platform == RuntimePlatform.OSXWebPlayer)
            || (Application.platform == RuntimePlatform.WindowsWebPlayer)))
        {
            Application.ExternalEval("window.open('file:///Users/Fenvoria/SI4/si4-ib-09.JPG');");
        }
        else
        {
            Application.OpenURL("file:///Users/Fenvoria/SI4/si4-ib-09.JPG");
        }
        return;
    }
}
