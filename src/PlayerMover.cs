/*
 * Moves the object along its own forward axis from the Vertical input, with an on-screen slider
 * scaling the speed. PlayerSuffix is appended to the axis name to pick a per-player axis, and
 * setting moveable to false stops all movement.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayerMover : MonoBehaviour
{
	public virtual void OnGUI()
	{
		SpeedSliderValue = GUI.HorizontalSlider(new Rect(0, 55, 100, 20), SpeedSliderValue, 0, 10);
		GUI.Box(new Rect(0, 35, 100, 35), "Speed");
		Debug.Log(SpeedSliderValue);
	}
	
	public virtual void Update()
	{
		if (moveable)
		{
			// Input below 0.2 in magnitude is ignored as a dead zone.
			if (Mathf.Abs(Inputs.GetAxis(RuntimeServices.op_Addition("Vertical", PlayerSuffix))) < 0.2f)
			{
				return;
			}
			// The input is negated, so positive Vertical moves backward. For example, input 1,
			// Speed 0.06, slider 2 and a 0.02 s frame move 0.0012 units.
			transform.Translate(Vector3.forward * -Inputs.GetAxis(RuntimeServices.op_Addition("Vertical", PlayerSuffix)) * Speed * Time.deltaTime * (SpeedSliderValue / 2), Space.Self);
		}
	}
	
	public virtual void Main()
	{
	}
	
	public PlayerMover()
	{
		Speed = 0.06f;
		rotation = Vector3.zero;
		moveable = true;
		PlayerSuffix = string.Empty;
		SpeedSliderValue = 2f;
	}
	
	public float Speed;
	public Vector3 rotation;
	public bool moveable;
	public string PlayerSuffix;
	public float SpeedSliderValue;
	[NonSerialized]
	public static float volume;
}
