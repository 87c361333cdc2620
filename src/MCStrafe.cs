/*
 * Shifts MasterCamera's straferObject sideways along the player's right direction. With separate
 * keys, holding one steps strafeLocation by Speed toward plus or minus Limit. With one key for
 * both, the camera starts at Limit and each press flips sides. A blocked Linecast from
 * locationAdjustment to straferObject flips the side, or recentres it with separate keys. The
 * object then eases toward its target while keeping the height read from MC.StraferPoint.
 */
using System;using UnityEngine;
[Serializable]
public class MCStrafe:MonoBehaviour
{
public float Speed;
public float Limit;
public float SmoothSpeed;
public string LeftKeyInput;
public string RightKeyInput;
private MasterCamera mc;
private float strafeLocation;
private float strafeY;
public MCStrafe()
{
this.Speed=0.5f;
this.Limit=1f;
this.SmoothSpeed=5f;
this.LeftKeyInput=(@"q");
this.RightKeyInput=(@"e");
}
public void Awake()
{
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
if(this.LeftKeyInput == this.RightKeyInput)
{
this.strafeLocation=this.Limit;
}
else
{
this.strafeLocation=0f;
}
this.strafeY=GameObject.Find(@"MC.StraferPoint").transform.localPosition.y;
}
public void Update()
{
if(this.LeftKeyInput == this.RightKeyInput)
{
if(Input.GetKeyDown(this.RightKeyInput))
{
this.strafeLocation=-this.strafeLocation;
}
}
else if(Input.GetKey(this.RightKeyInput) && !(this.strafeLocation >= this.Limit))
{
// Stepping stops once Limit is reached; with the defaults it goes 0, 0.5, 1.
this.strafeLocation+=this.Speed;
}
else if(Input.GetKey(this.LeftKeyInput) && !(this.strafeLocation <= -this.Limit))
{
this.strafeLocation-=this.Speed;
}
if(this.strafeLocation != 0f && Physics.Linecast(this.mc.locationAdjustment.transform.position,this.mc.straferObject.transform.position,(int)this.mc.collisionLayerMask))
{
if(this.LeftKeyInput == this.RightKeyInput)
{
this.strafeLocation=-this.strafeLocation;
}
else
{
this.strafeLocation=0f;
}
}
this.mc.straferObject.transform.localPosition=Vector3.Lerp(this.mc.straferObject.transform.localPosition,this.mc.player.transform.TransformDirection(1f,0f,0f) * this.strafeLocation,Time.deltaTime * this.SmoothSpeed);
// The height is reset to the stored y every frame, so only the sideways position is eased.
float strafeY=this.strafeY;
Vector3 localPosition=this.mc.straferObject.transform.localPosition;
float num;
localPosition.y=num=strafeY;
this.mc.straferObject.transform.localPosition=localPosition;
}
public void StrafeSwap()
{
this.strafeLocation=-this.strafeLocation;
}
}
