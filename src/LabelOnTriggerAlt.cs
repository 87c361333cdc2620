using UnityEngine;

/// <summary>
/// Shows labelText as a GUI label. Any trigger entry overwrites it with a fixed string.
/// </summary>
public class LabelOnTriggerAlt : MonoBehaviour {

	public string labelText = string.Empty;

	void OnGUI() {
		GUILayout.Label(labelText);
		}


	void OnTriggerEnter(Collider other)
	{
		labelText = "mqlsdkfqlkfj";
		}

}
