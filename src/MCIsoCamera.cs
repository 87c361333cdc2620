/*
 * One-shot isometric preset. It clears the other MonoBehaviours and adds MasterCamera and
 * MCLOSFade. It sets follow rotation with both axes pinned at 60 degrees and a distance of 10,
 * then removes itself in LateUpdate.
 */
using System;using UnityEngine;
[Serializable][ExecuteInEditMode]
public class MCIsoCamera:MonoBehaviour
{
private MasterCamera mc;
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
// MasterCamera is added first because MCLOSFade looks it up on this object.
this.gameObject.AddComponent(typeof(MCLOSFade));
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
this.mc.cameraRotationMode=CameraRotation.Follow;
this.mc.horizontal.minimumAngle=60f;
this.mc.horizontal.maximumAngle=60f;
this.mc.vertical.minimumAngle=60f;
this.mc.vertical.maximumAngle=60f;
this.mc.preferredDistance=10f;
}
public void LateUpdate()
{
UnityEngine.Object.DestroyImmediate(this);
}
}
