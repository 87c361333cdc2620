/*
 * Snaps the camera to a preset view when setKey is pressed, setting MasterCamera's
 * preferredDistance and passing verticalRotation and horizontalRotation to its setter methods.
 */
using System;using UnityEngine;
[Serializable]
public class MCSetView:MonoBehaviour
{
public float horizontalRotation;
public float verticalRotation;
public float setDistance;
public string setKey;
private MasterCamera mc;
public MCSetView()
{
this.horizontalRotation=30f;
this.verticalRotation=60f;
this.setDistance=5f;
this.setKey=(@"r");
}
public void Awake()
{
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
}
public void Update()
{
if(Input.GetKeyDown(this.setKey))
{
this.mc.preferredDistance=this.setDistance;
this.mc.SetVerticalRotation(this.verticalRotation);
this.mc.SetHorizontalRotation(this.horizontalRotation);
}
}
}
