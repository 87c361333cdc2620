/*
 * Fades out whatever stands between the camera and this object, using the same stack of collider,
 * shader and alpha entries as MCLOSFade. The MasterCamera is found on a GameObject named
 * MasterCameraRig, and Awake ORs fadeLayer into that camera's collisionLayerMask. Each Update,
 * while this object's renderer is visible, restores the previous frame's fades and then fades the
 * renderers hit by a ray from the camera to this object's position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class MCLOSFadeOthers:MonoBehaviour
{
public float fadeOutAlpha;
public LayerMask fadeLayer;
public string fadeShader;
private MasterCamera camController;
private RaycastHit[] fadeHits;
private List<Collider> fadeHitCollider;
private List<Shader> fadeHitShader;
private List<float> fadeHitShaderAlpha;
public MCLOSFadeOthers()
{
this.fadeOutAlpha=0.2f;
this.fadeShader=(@"Transparent/Diffuse");
}
public void Awake()
{
this.camController=(GameObject.Find(@"MasterCameraRig").GetComponent(@"MasterCamera") as MasterCamera);
this.fadeHitCollider=new List<Collider>();
this.fadeHitShader=new List<Shader>();
this.fadeHitShaderAlpha=new List<float>();
int num=this.fadeLayer.value;
int num2=this.camController.collisionLayerMask.value;
int num3=num | num2;
this.camController.collisionLayerMask=(LayerMask)num3;
}
public void Update()
{
// Restoring and fading both sit inside this check, so while the object is not visible, earlier
// fades are left as they are.
if(this.renderer.isVisible)
{
Vector3 b=this.transform.position - this.camController.cam.transform.position;
Debug.DrawRay(this.camController.cam.transform.position,b,Color.blue);
this.fadeHits=Physics.RaycastAll(this.camController.cam.transform.position,b,b.magnitude,(int)this.fadeLayer);
if(this.fadeHitCollider.Count > 0)
{
for(int i=this.fadeHitCollider.Count;i > 0;i--)
{
int num=i - 1;
Collider collider=(this.fadeHitCollider[num] as Collider);
List<Renderer> list=new List<Renderer>();
if(collider.renderer)
{
list.Add(collider.renderer);
}
if(list.Count == 0)
{
Component[] componentsInChildren=collider.gameObject.GetComponentsInChildren(typeof(Renderer));
for(int j=0;j < Extensions.get_length(componentsInChildren);j++)
{
list.Add((Renderer)componentsInChildren[j]);
}
}
// This entry was taken from the renderer at its place among the collider's entries, and restores only that one.
int own=num - this.fadeHitCollider.IndexOf(collider);
// Example: a collider whose three renderers were stored at entries 2, 3 and 4. Entry 4 gives own =
// 4 - 2 = 2, so only the third renderer is restored.
for(int k=0;k < list.Count;k++)
{
if(list[k] && k == own)
{
list[k].material.shader=this.fadeHitShader[num];
float color=this.fadeHitShaderAlpha[num];
Color color2=list[k].material.color;
Color color3=color2;
float a;
color3.a=a=color;
list[k].material.color=color3;
}
}
this.fadeHitShader.RemoveAt((int)(this.fadeHitShader.Count - 1f));
this.fadeHitShaderAlpha.RemoveAt((int)(this.fadeHitShaderAlpha.Count - 1f));
this.fadeHitCollider.RemoveAt((int)(this.fadeHitCollider.Count - 1f));
}
}
for(int l=0;l < Extensions.get_length(this.fadeHits);l++)
{
RaycastHit raycastHit=this.fadeHits[l];
List<Renderer> list2=new List<Renderer>();
if(raycastHit.collider.renderer)
{
list2.Add(raycastHit.collider.renderer);
}
// When the collider has no renderer of its own, the renderers on its object and its children are
// used instead.
if(list2.Count == 0)
{
Component[] componentsInChildren2=raycastHit.collider.gameObject.GetComponentsInChildren(typeof(Renderer));
for(int m=0;m < Extensions.get_length(componentsInChildren2);m++)
{
list2.Add((Renderer)componentsInChildren2[m]);
}
}
for(int n=0;n < list2.Count;n++)
{
// Renderers already faded, for example by another fading component sharing the same shader and
// alpha, are skipped so their faded values are not recorded as originals.
if(list2[n].material.shader.name == this.fadeShader && list2[n].material.color.a == this.fadeOutAlpha)
{
continue;
}
this.fadeHitCollider.Add(raycastHit.collider);
if(list2[n])
{
this.fadeHitShader.Add(list2[n].material.shader);
this.fadeHitShaderAlpha.Add(list2[n].material.color.a);
list2[n].material.shader=Shader.Find(this.fadeShader);
float fadeOutAlpha=this.fadeOutAlpha;
Color color4=list2[n].material.color;
float a2;
color4.a=a2=fadeOutAlpha;
list2[n].material.color=color4;
}
}
}
}
}
}
