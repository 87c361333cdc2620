using UnityEngine;

/// <summary>
/// Draws labelText each GUI pass. Any collider entering the trigger replaces it with a fixed
/// string.
/// </summary>
public class LabelOnTrigger : MonoBehaviour {
	public string labelText = string.Empty;

	void OnGUI() {
	GUILayout.Label(labelText);
	}


	void OnTriggerEnter(Collider other)
	{
			labelText = "mqlsdkfqlkfj";
	}

}
