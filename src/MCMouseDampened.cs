/*
 * Replaces MasterCamera's own rotation with eased mouse look. Awake sets the rotation mode to
 * None. Each Update adds mouse motion to target angles and moves the current angles toward them
 * with SmoothDampAngle. It then clamps them to MasterCamera's horizontal and vertical limits and
 * writes them to rotationObject's local y and x.
 */
using System;using UnityEngine;
[Serializable]
public class MCMouseDampened:MonoBehaviour
{
public float damp;
public float hSpeed;
public float vSpeed;
private float vVelocity;
private float hVelocity;
private float dampHRotation;
private float dampH;
private float dampVRotation;
private float dampV;
private MasterCamera mc;
public MCMouseDampened()
{
this.damp=0.5f;
this.hSpeed=5f;
this.vSpeed=5f;
}
public void Awake()
{
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
this.mc.cameraRotationMode=CameraRotation.None;
}
public void Update()
{
this.dampHRotation+=Input.GetAxis(@"Mouse X")*this.hSpeed;
// An unbounded max speed leaves damp, roughly the time taken to reach the target, as the only
// limit. hVelocity carries the speed between frames.
this.dampH=Mathf.SmoothDampAngle(this.dampH,this.dampHRotation,ref this.hVelocity,this.damp,float.PositiveInfinity,Time.deltaTime);
this.dampH=this.mc.AngleClamp(this.dampH,this.mc.horizontal.minimumAngle,this.mc.horizontal.maximumAngle);
float dampH=this.dampH;
Vector3 eulerAngles=this.mc.rotationObject.transform.localEulerAngles;
float num;
eulerAngles.y=num=dampH;
this.mc.rotationObject.transform.localEulerAngles=eulerAngles;
// Subtracting Mouse Y flips its sign for the x angle.
this.dampVRotation-=Input.GetAxis(@"Mouse Y")*this.vSpeed;
this.dampV=Mathf.SmoothDampAngle(this.dampV,this.dampVRotation,ref this.vVelocity,this.damp,float.PositiveInfinity,Time.deltaTime);
this.dampV=this.mc.AngleClamp(this.dampV,this.mc.vertical.minimumAngle,this.mc.vertical.maximumAngle);
float dampV=this.dampV;
Vector3 eulerAngles2=this.mc.rotationObject.transform.localEulerAngles;
float num2;
eulerAngles2.x=num2=dampV;
this.mc.rotationObject.transform.localEulerAngles=eulerAngles2;
}
}
