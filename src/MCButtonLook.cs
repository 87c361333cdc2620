/*
 * Gives click-and-drag free look. While inputButton is held, raw mouse motion turns MasterCamera's
 * rotationObject within the buttonHorizontal and buttonVertical limits. On release, if
 * returnToOnClick is set, the view snaps back to the angles recorded at the press. The working
 * angles live in hRotation and vRotation and are reseeded from the current pose on every press.
 */
using System;using UnityEngine;
[Serializable]
public class MCButtonLook:MonoBehaviour
{
public string inputButton;
public bool returnToOnClick;
public ButtonHorizontal buttonHorizontal;
public ButtonVertical buttonVertical;
private float vRotation;
private float hRotation;
private float vReturn;
private float hReturn;
private MasterCamera mc;
public MCButtonLook()
{
this.inputButton=(@"Fire1");
this.returnToOnClick=true;
this.buttonHorizontal=new ButtonHorizontal();
this.buttonVertical=new ButtonVertical();
}
public void Awake()
{
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
}
public void Update()
{
if(Input.GetButtonDown(this.inputButton))
{
// Seeding from the current local Euler angles makes each drag start from where the camera already
// points, not from the angles of an earlier drag.
this.hRotation=this.mc.rotationObject.transform.localEulerAngles.y;
this.vRotation=this.mc.rotationObject.transform.localEulerAngles.x;
this.hReturn=this.mc.rotationObject.transform.localEulerAngles.y;
this.vReturn=this.mc.rotationObject.transform.localEulerAngles.x;
}
if(Input.GetButton(this.inputButton))
{
// GetAxisRaw skips input smoothing, so the angle follows the mouse delta directly, scaled by
// mouseSensitivity.
this.hRotation+=Input.GetAxisRaw(@"Mouse X")*this.buttonHorizontal.mouseSensitivity;
this.hRotation=this.mc.AngleClamp(this.hRotation,this.buttonHorizontal.minimumAngle,this.buttonHorizontal.maximumAngle);
float hRotation=this.hRotation;
Vector3 eulerAngles=this.mc.rotationObject.transform.localEulerAngles;
float num;
eulerAngles.y=num=hRotation;
this.mc.rotationObject.transform.localEulerAngles=eulerAngles;
// Mouse Y is subtracted, so its sign is flipped before it reaches the x angle.
this.vRotation-=Input.GetAxisRaw(@"Mouse Y")*this.buttonVertical.mouseSensitivity;
this.vRotation=this.mc.AngleClamp(this.vRotation,this.buttonVertical.minimumAngle,this.buttonVertical.maximumAngle);
float vRotation=this.vRotation;
Vector3 eulerAngles2=this.mc.rotationObject.transform.localEulerAngles;
float num2;
eulerAngles2.x=num2=vRotation;
this.mc.rotationObject.transform.localEulerAngles=eulerAngles2;
}
// With returnToOnClick off, the view stays where the drag left it.
if(this.returnToOnClick && Input.GetButtonUp(this.inputButton))
{
float hReturn=this.hReturn;
Vector3 eulerAngles3=this.mc.rotationObject.transform.localEulerAngles;
float num3;
eulerAngles3.y=num3=hReturn;
this.mc.rotationObject.transform.localEulerAngles=eulerAngles3;
float vReturn=this.vReturn;
Vector3 eulerAngles4=this.mc.rotationObject.transform.localEulerAngles;
float num4;
eulerAngles4.x=num4=vReturn;
this.mc.rotationObject.transform.localEulerAngles=eulerAngles4;
}
}
}
