using System;using UnityEngine;
/// <summary>
/// One-shot strategy setup: fixed 60 by 60 view at distance 15 with no camera rotation and
/// view-blocking fade.
/// </summary>
[Serializable][ExecuteInEditMode]
public class MCRTS:MonoBehaviour
{
private MasterCamera mc;
private Component[] components;
public void Awake()
{
this.components=this.gameObject.GetComponents(typeof(MonoBehaviour));
for(int i=0;i < ((Array)this.components).Length;i++)
{
// Every other MonoBehaviour here is destroyed, including a previous MasterCamera.
if(this.components[i] != this)
{
UnityEngine.Object.DestroyImmediate(this.components[i]);
}
}
this.gameObject.AddComponent(typeof(MasterCamera));
this.gameObject.AddComponent(typeof(MCLOSFade));
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
// None leaves the rotation to other scripts; the equal limits below keep it at 60.
this.mc.cameraRotationMode=CameraRotation.None;
this.mc.horizontal.minimumAngle=60f;
this.mc.horizontal.maximumAngle=60f;
this.mc.vertical.minimumAngle=60f;
this.mc.vertical.maximumAngle=60f;
this.mc.preferredDistance=15f;
}
public void LateUpdate()
{
UnityEngine.Object.DestroyImmediate(this);
}
}
