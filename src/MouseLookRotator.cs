/*
 * Turns the object from the Horizontal and Vertical input axes: yaw around up and pitch around
 * left, relative to its rotation at Start. An on-screen slider scales the turn rate. The axes
 * field picks both, yaw only or pitch only. The rotationX and rotationY angles build up between
 * frames and are clamped.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MouseLookRotator : MonoBehaviour
{
	public virtual void OnGUI()
	{
		// The slider runs from 0 to 10, and half its value multiplies sensitivity, so the default
		// of 2 gives a factor of 1 and 0 stops rotation.
		RotationSliderValue = GUI.HorizontalSlider(new Rect(0, 100, 100, 20), RotationSliderValue, 0, 10);
		GUI.Box(new Rect(0, 80, 100, 35), "Rotation");
		Debug.Log(RotationSliderValue);
	}
	
	public virtual void Update()
	{
		// Example: sensitivity 3, slider 2 and a 0.02 s frame give 3 × 0.02 × 1 = 0.06 degrees per
		// unit of input.
		float SensibiliteChoix_x = SensibiliteX * Time.deltaTime * (RotationSliderValue / 2);
		float SensibiliteChoix_y = SensibiliteY * Time.deltaTime * (RotationSliderValue / 2);
		Quaternion yQuaternion = default(Quaternion);
		Quaternion xQuaternion = default(Quaternion);
		Debug.Log(xQuaternion);
		// Input under 0.2 in magnitude on both axes is a dead zone that skips every mode.
		if (!(Mathf.Abs(Inputs.GetAxis("Horizontal")) >= 0.2f) && !(Mathf.Abs(Inputs.GetAxis("Vertical")) >= 0.2f))
		{
			return;
		}
		// The rotation is rebuilt each frame from originalRotation and the stored angles, so the
		// clamps on those angles bound the actual orientation.
		if (axes == RotationAxes2.MouseXAndY)
		{
			rotationX += Inputs.GetAxis("Horizontal") * SensibiliteChoix_x;
			rotationY += Inputs.GetAxis("Vertical") * SensibiliteChoix_y;
			rotationX = ClampAngle(rotationX, minimumX, maximumX);
			rotationY = ClampAngle(rotationY, minimumY, maximumY);
			xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
			yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);
			// Yaw is applied before pitch, so pitch turns about the already-yawed left axis.
			transform.localRotation = originalRotation * xQuaternion * yQuaternion;
		}
		else if (axes == RotationAxes2.MouseX)
		{
			rotationX += Inputs.GetAxis("Horizontal") * SensibiliteChoix_x;
			rotationX = ClampAngle(rotationX, minimumX, maximumX);
			xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
			transform.localRotation = originalRotation * xQuaternion;
		}
		else
		{
			rotationY += Inputs.GetAxis("Vertical") * SensibiliteChoix_y;
			rotationY = ClampAngle(rotationY, minimumY, maximumY);
			yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);
			transform.localRotation = originalRotation * yQuaternion;
		}
	}
	
	public virtual void Start()
	{
		// Freezing physics rotation stops collisions from fighting the scripted rotation.
		if ((bool) rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
		// Update composes every rotation onto this value, so Start must run first.
		originalRotation = transform.localRotation;
	}
	
	/// <summary>
	/// Wraps the angle by at most one turn, then clamps it to the limits. For example, -400 becomes
	/// -40, which stays -40 within the pitch limits of -60 to 60.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (!(angle >= -360))
		{
			angle += 360;
		}
		if (!(angle <= 360))
		{
			angle -= 360;
		}
		return Mathf.Clamp(angle, min, max);
	}
	
	public virtual void Main()
	{
	}
	
	public MouseLookRotator()
	{
		axes = RotationAxes2.MouseXAndY;
		// Degrees per second of full input; Update scales them by each frame's time.
		SensibiliteX = 3;
		SensibiliteY = 3;
		minimumX = -360;
		maximumX = 360;
		minimumY = -60;
		maximumY = 60;
		RotationSliderValue = 2f;
	}
	
	public RotationAxes2 axes;
	public float SensibiliteX;
	public float SensibiliteY;
	public float minimumX;
	public float maximumX;
	public float minimumY;
	public float maximumY;
	public float rotationX;
	public float rotationY;
	public Quaternion originalRotation;
	public float RotationSliderValue;
	[NonSerialized]
	public static float volume;
}
