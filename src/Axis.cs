using UnityEngine;
/// <summary>
/// An axis made of two inputs: positive and negative are indexes into Inputs.inputs.
/// </summary>
[System.Serializable]
public class Axis
{
	public string name = "";
	public int positive;
	public int negative;
	public virtual string Print()
	{
		return name + ";" + positive + ";" + negative;
	}
	public virtual string Class()
	{
		return "Axis";
	}
}
