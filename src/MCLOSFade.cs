/*
 * Fades out objects that stand between the camera and MasterCamera's rotationObject. Each Update
 * casts a ray from the camera to that object against fadeLayer. It first restores every renderer
 * faded in the previous frame, then swaps each hit renderer's shader to fadeShader and its alpha
 * to fadeOutAlpha. The original shader and alpha, together with the hit collider, are pushed onto
 * three lists that grow side by side as one stack of entries per renderer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class MCLOSFade:MonoBehaviour
{
public float fadeOutAlpha;
public LayerMask fadeLayer;
public string fadeShader;
private MasterCamera camController;
private RaycastHit[] fadeHits;
private List<Collider> fadeHitCollider;
private List<Shader> fadeHitShader;
private List<float> fadeHitShaderAlpha;
public MCLOSFade()
{
this.fadeOutAlpha=0.2f;
this.fadeShader=(@"Transparent/Diffuse");
}
public void Awake()
{
this.camController=(this.GetComponent(@"MasterCamera") as MasterCamera);
this.fadeHitCollider=new List<Collider>();
this.fadeHitShader=new List<Shader>();
this.fadeHitShaderAlpha=new List<float>();
int num=this.fadeLayer.value;
int num2=this.camController.collisionLayerMask.value;
int num3=num | num2;
// The OR keeps every layer set in either mask. For example, layer 8 (256) and layer 9 (512) give
// 768.
this.camController.collisionLayerMask=(LayerMask)num3;
}
public void Update()
{
Vector3 b=this.camController.rotationObject.transform.position - this.camController.cam.transform.position;
Debug.DrawRay(this.camController.cam.transform.position,b,Color.green);
// Limiting the ray to b.magnitude catches only colliders between the camera and the pivot, not
// those beyond it.
this.fadeHits=Physics.RaycastAll(this.camController.cam.transform.position,b,b.magnitude,(int)this.fadeLayer);
if(this.fadeHitCollider.Count > 0)
{
// Counting down pairs entry num with the last element of the collider list, so the RemoveAt calls
// below drop the entry just restored.
for(int i=this.fadeHitCollider.Count;i > 0;i--)
{
int num=i - 1;
Collider collider=(this.fadeHitCollider[num] as Collider);
List<Renderer> list=new List<Renderer>();
if(collider.renderer)
{
list.Add(collider.renderer);
}
// A collider without a renderer of its own falls back to every Renderer on its object and its
// children.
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
// A renderer already at fadeShader and fadeOutAlpha, for example one faded earlier this frame, is
// skipped so that its faded state is never saved as the one to restore.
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
