/*
 * Shows a picture-and-caption panel while some collider is inside this object's trigger, rather
 * than on mouse hover. The trigger callbacks set buttonOn, and OnGUI uses it together with
 * windowOn2 and windowOn3 to draw the buttons and at most one of two texture windows.
 */
using UnityEngine;

[System.Serializable]
public class MargueriteTriggerOverlay : MonoBehaviour
{
    public GUISkin mySkin;
    public Texture2D picture1;
    public Texture2D picture2;
    public GUIStyle customButton;
    public GUIStyle customBox;
    public Texture2D videoTexture1;
    public Texture2D videoTexture2;
    private bool buttonOn = false;
    private bool windowOn1 = false;
    private bool windowOn2 = false;
    private bool windowOn3 = false;
    private Rect windowRect1 = new Rect(20, 200, 620, 470);
    private Rect windowRect2 = new Rect(500, 190, 595, 415);
    private Rect windowRect3 = new Rect(500, 250, 595, 415);

    /// <summary>
    /// Any entering collider sets the flag; with several colliders inside, the first one to leave
    /// clears it even though others remain.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        { buttonOn = true; }
    }
    void OnTriggerExit(Collider other)
    {
        { buttonOn = false; }
    }
    void OnGUI()
    {
        var True = true;
        GUI.skin = mySkin;
        if(buttonOn == True)
        { 
        if (GUI.Button(new Rect(500, 10, 300, 150), picture1, customButton))
        {
            { windowOn2 = false; windowOn3 = false; }
        }
        if (GUI.Button(new Rect(500, 165, 500, 50), "l'infante Marguerite-Thérèse (5 ans)"))
        {
            { windowOn2 = false; windowOn3 = true; }
        }
        // This labelled button is 25 pixels high at y 205 and switches to the first texture
        // window.
        if (GUI.Button(new Rect(500, 205, 500, 25), "fermer"))
            { windowOn2 = true; windowOn3 = false; }
        GUI.Button(new Rect(700, 10, 300, 150), picture2, customBox);

        {
            if (windowOn2==True)
            windowRect2 = GUI.Window(0, windowRect2, WindowFunction, videoTexture1);
        }
        if (windowOn3==True)
        windowRect3 = GUI.Window(0, windowRect3, WindowFunction, videoTexture2);

    }
    }
    void WindowFunction(int windowID)
    {
    }
    void Main()
    {
    }
}
