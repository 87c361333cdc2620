/*
 * Runs the same one-shot setup as the platformer preset, tuned for shooter play. After clearing
 * the other MonoBehaviours, it adds a MasterCamera that the mouse turns on both axes, with
 * vertical travel clamped to plus or minus 60 degrees. It then adds an MCScroll with the distance
 * toggle enabled and an MCStrafe for a sideways camera offset.
 */
using System;using UnityEngine;
[Serializable][ExecuteInEditMode]
public class MC3PShooter:MonoBehaviour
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
this.mc.cameraRotationMode=CameraRotation.MouseHorizontalAndVertical;
this.mc.smooth.Location=15f;
this.mc.smooth.Rotation=5f;
this.mc.horizontal.minimumAngle=-360f;
this.mc.horizontal.maximumAngle=360f;
this.mc.vertical.minimumAngle=-60f;
this.mc.vertical.maximumAngle=60f;
this.mc.preferredDistance=5f;
this.gameObject.AddComponent(typeof(MCScroll));
this.scroll=(this.GetComponent(@"MCScroll") as MCScroll);
this.scroll.toggleDistance.enableToggleDistance=true;
// MCStrafe looks up MasterCamera on this object, which has been added by this point.
this.gameObject.AddComponent(@"MCStrafe");
}
public void LateUpdate()
{
UnityEngine.Object.DestroyImmediate(this);
}
}
