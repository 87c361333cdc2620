/*
 * Shows a panel further right on screen while a collider is inside this object's trigger: two
 * picture tiles at x 1000 and 1250, plus two unlabeled strips that each open one texture window.
 * The trigger callbacks set buttonOn, and OnGUI draws from it and the window flags.
 */
using UnityEngine;

[System.Serializable]
public class ShiftedHotspot : MonoBehaviour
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
    /// <summary>
    /// Both windows start at the same place, x 1000 and y 190, just below the picture tiles.
    /// </summary>
    private Rect windowRect2 = new Rect(1000, 190, 595, 415);
    private Rect windowRect3 = new Rect(1000, 190, 595, 415);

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
        if (GUI.Button(new Rect(1000, 20, 300, 150), picture1, customButton))
        {
            { windowOn2 = false; windowOn3 = false; }
        }
        // There are two 500 by 10 strips at y 168 and y 180: the upper one opens the second
        // texture window, and the lower one opens the first.
        if (GUI.Button(new Rect(500, 168, 500, 10), string.Empty))
        {
            { windowOn2 = false; windowOn3 = true; }
        }
        if (GUI.Button(new Rect(500, 180, 500, 10), string.Empty))
            { windowOn2 = true; windowOn3 = false; }
        GUI.Button(new Rect(1250, 20, 300, 150), picture2, customBox);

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
