using UnityEngine;
/// <summary>
/// An axis read from the mouse: direction names the engine's mouse axis, such as "Mouse X".
/// </summary>
[System.Serializable]
public class MouseAxis : Axis
{
	public string direction = "";
	public float sensitivity = 1;
	public bool inverted;
	public float Get()
	{
		float value = Input.GetAxis(direction);
		return inverted ? -value : value;
	}
	/// <summary>
	/// Four fields, inverted as 1 or 0, in the order Inputs.Load reads them.
	/// </summary>
	public override string Print()
	{
		return name + ";" + direction + ";" + sensitivity.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";" + (inverted ? "1" : "0");
	}
	public override string Class()
	{
		return "MouseAxis";
	}
}
