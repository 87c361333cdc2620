/*
 * Plain serializable settings holders shown in the inspector: four cast points, distance-toggle
 * options, location and rotation smoothing, and horizontal and vertical mouse sensitivity with
 * angle limits. The constructors only set defaults, such as plus or minus 360 degrees horizontal
 * and plus or minus 60 vertical.
 */
using System;using UnityEngine;
[Serializable]
public class CameraColliders
{
public GameObject castUpLocation;
public GameObject castDownLocation;
public GameObject castLeftLocation;
public GameObject castRightLocation;
public CameraColliders()
{
}
}
[Serializable]
public class ToggleDistance
{
public bool enableToggleDistance;
public bool lockDistanceWhenToggled;
public string FPSKeyInput;
/// <summary>
/// FPSDistance is not set here and stays 0 until assigned. MCScroll uses it without applying the
/// LimitInner floor.
/// </summary>
public float FPSDistance;
public ToggleDistance()
{
this.enableToggleDistance=true;
this.FPSKeyInput=(@"g");
}
}
[Serializable]
public class Smooth
{
public float Location;
public float Rotation;
public Smooth()
{
this.Location=15f;
this.Rotation=5f;
}
}
[Serializable]
public class Horizontal
{
public float mouseSensitivity;
public float minimumAngle;
public float maximumAngle;
public Horizontal()
{
this.mouseSensitivity=15f;
this.minimumAngle=-360f;
this.maximumAngle=360f;
}
}
[Serializable]
public class Vertical
{
public float mouseSensitivity;
public float minimumAngle;
public float maximumAngle;
public Vertical()
{
this.mouseSensitivity=15f;
this.minimumAngle=-60f;
this.maximumAngle=60f;
}
}
