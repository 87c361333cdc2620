/*
 * Sets up a platformer camera preset. On Awake it destroys every other MonoBehaviour on the
 * object, then adds a MasterCamera that follows with full horizontal range and the vertical angle
 * pinned at 45 degrees, then adds an MCScroll with its distance toggle turned off.
 */
using System;using UnityEngine;
[Serializable][ExecuteInEditMode]
public class MC3PPlatformer:MonoBehaviour
{
private MasterCamera mc;
private MCScroll scroll;
private Component[] components;
public void Awake()
{
this.components=this.gameObject.GetComponents(typeof(MonoBehaviour));
for(int i=0;i < ((Array)this.components).Length;i++)
{
if(this.components[i] != this)
{
UnityEngine.Object.DestroyImmediate(this.components[i]);
}
}
this.gameObject.AddComponent(typeof(MasterCamera));
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
this.mc.cameraRotationMode=CameraRotation.Follow;
this.mc.smooth.Location=15f;
this.mc.smooth.Rotation=5f;
this.mc.horizontal.minimumAngle=-360f;
this.mc.horizontal.maximumAngle=360f;
this.mc.vertical.minimumAngle=45f;
this.mc.vertical.maximumAngle=45f;
this.mc.preferredDistance=5f;
this.gameObject.AddComponent(typeof(MCScroll));
this.scroll=(this.GetComponent(@"MCScroll") as MCScroll);
this.scroll.toggleDistance.enableToggleDistance=false;
}
public void LateUpdate()
{
// The preset removes itself in LateUpdate, so only the components it added stay on the object.
UnityEngine.Object.DestroyImmediate(this);
}
}
