using UnityEngine;

/// <summary>The embedding game's menu, as a game that uses the input manager shows it: its OnGUI draws
/// the manager's controls page (controls=true, rebinding with AskKey) or its options page.</summary>
public class ControlsMenu : MonoBehaviour
{
    public bool controls = true;
    void OnGUI() { Inputs.Display(controls); }
}
