/*
 * Releasing a mouse press that began on this object's collider opens one fixed local HTML file.
 */
using UnityEngine;

[System.Serializable]
public class OpenSp1PageAlt : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        // Web players open it through host-page JavaScript; other platforms use OpenURL.
        if (((Application.platform == RuntimePlatform.OSXWebPlayer)
            || (Application.platform == RuntimePlatform.WindowsWebPlayer)))
        {
            Application.ExternalEval("window.open('file:///Users/Fenvoria/SP1/sp1-wa-01.html');");
        }
        else
        {
            Application.OpenURL("file:///Users/Fenvoria/SP1/sp1-wa-01.html");
        }
        return;
    }
}
