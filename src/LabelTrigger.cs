using UnityEngine;

/// <summary>
/// Draws labelText in the top-left automatic layout area every GUI pass, even while it is empty.
/// </summary>
[System.Serializable]
public class LabelTrigger : MonoBehaviour
{
    public string labelText = string.Empty;

    void OnGUI() {
        GUILayout.Label(labelText);
    }
    /// <summary>
    /// Needs a trigger collider, and one side must have a Rigidbody.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        labelText = "mqlsdkfqlkfj";
    }
    void Main()
    {
    }
}
