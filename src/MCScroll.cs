/*
 * Sets the camera's distance from its pivot each frame and hides meshObject when the camera gets
 * close. The wheel moves MasterCamera's preferredDistance by Speed. Rays from rotationObject
 * toward each camera collider pull the distance in to the nearest hit, and an optional key
 * switches to FPSDistance. The result eases the scroller's local z, and then meshObject's
 * renderers are toggled.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class MCScroll:MonoBehaviour
{
public bool enableWheelScrolling;
public float Speed;
public float LimitInner;
public float LimitOuter;
public float MeshHideDistance;
public GameObject meshObject;
public bool hideAllChildMesh;
public ToggleDistance toggleDistance;
private bool activateFPS;
private float setDistance;
private MasterCamera mc;
private Component[] rends;
public MCScroll()
{
this.enableWheelScrolling=true;
this.Speed=0.5f;
this.LimitOuter=15f;
this.MeshHideDistance=0.5f;
this.hideAllChildMesh=true;
this.toggleDistance=new ToggleDistance();
}
public void Awake()
{
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
}
public void Update()
{
if(this.toggleDistance.enableToggleDistance && Input.GetKeyDown(this.toggleDistance.FPSKeyInput))
{
this.activateFPS=!this.activateFPS;
}
if(this.enableWheelScrolling)
{
// A positive wheel value shortens the distance and a negative one lengthens it. The step itself is
// not clamped, so the floor below catches any undershoot: with LimitInner 0 and Speed 0.5, a
// distance of 0.2 becomes -0.3 and is then set to 0.
if(!(Input.GetAxis(@"Mouse ScrollWheel") <= 0f) && !(this.mc.preferredDistance < this.LimitInner))
{
this.mc.preferredDistance-=this.Speed;
}
else if(!(Input.GetAxis(@"Mouse ScrollWheel") >= 0f) && !(this.mc.preferredDistance >= this.LimitOuter))
{
this.mc.preferredDistance+=this.Speed;
}
if(!(this.mc.preferredDistance >= this.LimitInner))
{
this.mc.preferredDistance=this.LimitInner;
}
}
bool flag=false;
Vector3 vector=default(Vector3);
RaycastHit raycastHit=default(RaycastHit);
float num2=this.LimitOuter;
int num3=0;
while(num3 < Extensions.get_length(this.mc.cameraColliders))
{
vector=this.mc.cameraColliders[num3].transform.position - this.mc.rotationObject.transform.position;
Debug.DrawRay(this.mc.rotationObject.transform.position,vector,Color.red);
if(Physics.Raycast(this.mc.rotationObject.transform.position,vector,out raycastHit,this.LimitOuter,(int)this.mc.collisionLayerMask))
{
// Only the shortest hit among all rays is kept, and every ray reaches out to LimitOuter.
if(!(num2 <= raycastHit.distance))
{
num2=raycastHit.distance;
}
flag=true;
}
num3++;
}
// A hit is used only when it is closer than preferredDistance, so obstacles beyond the desired
// distance do not matter.
if(flag && !(num2 >= this.mc.preferredDistance))
{
this.setDistance=num2;
}
else
{
this.setDistance=this.mc.preferredDistance;
}
if(!(this.setDistance >= this.LimitInner))
{
this.setDistance=this.LimitInner;
}
// This override comes after the LimitInner floor, so FPSDistance is used exactly as set.
if(this.activateFPS)
{
this.setDistance=this.toggleDistance.FPSDistance;
}
// Each frame closes half the remaining gap. From z -10 toward 4, abs gives 10, the midpoint is 7,
// and z becomes -7.
float z=Mathf.Lerp(Mathf.Abs(this.mc.scroller.transform.localPosition.z),this.setDistance,0.5f) * -1f;
Vector3 localPosition=this.mc.scroller.transform.localPosition;
float num4;
localPosition.z=num4=z;
this.mc.scroller.transform.localPosition=localPosition;
if(!(this.mc.scroller.transform.localPosition.z <= this.MeshHideDistance * -1f))
{
if(this.hideAllChildMesh)
{
this.rends=this.meshObject.GetComponentsInChildren(typeof(Renderer));
for(int i=0;i < ((System.Array)this.rends).Length;i++)
{
this.rends[i].renderer.enabled=false;
}
}
else
{
((Renderer)this.meshObject.GetComponent(typeof(Renderer))).renderer.enabled=false;
}
}
else if(this.hideAllChildMesh)
{
this.rends=this.meshObject.GetComponentsInChildren(typeof(Renderer));
for(int j=0;j < ((System.Array)this.rends).Length;j++)
{
this.rends[j].renderer.enabled=true;
}
}
else
{
((Renderer)this.meshObject.GetComponent(typeof(Renderer))).renderer.enabled=true;
}
}
}
