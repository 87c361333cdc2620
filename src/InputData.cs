using UnityEngine;
/// <summary>
/// One named input with up to three keys. primary and secondary are the names shown in the menu.
/// </summary>
[System.Serializable]
public class InputData
{
	public string name = "";
	public string primary = "";
	public string secondary = "";
	public KeyCode primarykeycode;
	public KeyCode secondarykeycode;
	public KeyCode tertiarykeycode;
	/// <summary>
	/// Six ';'-separated fields, the key codes as numbers, in the order Inputs.Load reads them.
	/// </summary>
	public string Print()
	{
		return name + ";" + primary + ";" + (int)primarykeycode + ";" + secondary + ";" + (int)secondarykeycode + ";" + (int)tertiarykeycode;
	}
}
