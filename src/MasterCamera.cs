using System;using UnityEngine;
/// <summary>
/// How the rig turns: not at all (other scripts drive the rotation point), toward its set angles while
/// following the player, or by the mouse within the horizontal and vertical limits.
/// </summary>
public enum CameraRotation
{
None,
Follow,
MouseHorizontalAndVertical
}
/// <summary>
/// The camera rig that the MC scripts drive. Its parts hang below this object by name, and any that
/// are missing are made in Awake: MC.LocationAdjustment, MC.StraferPoint, MC.RotationPoint, MC.Scroller
/// (the camera sits at its local z = -preferredDistance), MC.Camera, and the four cast points that
/// MCScroll aims its collision rays at. The root follows the player; the rotation point turns.
/// </summary>
[Serializable]
public class MasterCamera:MonoBehaviour
{
public CameraRotation cameraRotationMode;
public Smooth smooth;
public Horizontal horizontal;
public Vertical vertical;
public float preferredDistance;
public LayerMask collisionLayerMask;
public GameObject player;
public GameObject locationAdjustment;
public GameObject straferObject;
public GameObject rotationObject;
public GameObject scroller;
public GameObject cam;
public CameraColliders colliderLocations;
public GameObject[] cameraColliders;
private float hRotation;
private float vRotation;
public MasterCamera()
{
this.cameraRotationMode=CameraRotation.MouseHorizontalAndVertical;
this.smooth=new Smooth();
this.horizontal=new Horizontal();
this.vertical=new Vertical();
this.preferredDistance=5f;
this.collisionLayerMask=(LayerMask)(-1);
this.colliderLocations=new CameraColliders();
}
public void Awake()
{
this.locationAdjustment=this.Part(this.locationAdjustment,@"MC.LocationAdjustment",this.gameObject,Vector3.zero);
this.straferObject=this.Part(this.straferObject,@"MC.StraferPoint",this.locationAdjustment,Vector3.zero);
this.rotationObject=this.Part(this.rotationObject,@"MC.RotationPoint",this.straferObject,Vector3.zero);
this.scroller=this.Part(this.scroller,@"MC.Scroller",this.rotationObject,Vector3.zero);
this.cam=this.Part(this.cam,@"MC.Camera",this.scroller,Vector3.zero);
// The four cast points sit a step behind the rotation point, around the line to the camera.
this.colliderLocations.castUpLocation=this.Part(this.colliderLocations.castUpLocation,@"MC.CastUp",this.rotationObject,new Vector3(0f,0.5f,-1f));
this.colliderLocations.castDownLocation=this.Part(this.colliderLocations.castDownLocation,@"MC.CastDown",this.rotationObject,new Vector3(0f,-0.5f,-1f));
this.colliderLocations.castLeftLocation=this.Part(this.colliderLocations.castLeftLocation,@"MC.CastLeft",this.rotationObject,new Vector3(-0.5f,0f,-1f));
this.colliderLocations.castRightLocation=this.Part(this.colliderLocations.castRightLocation,@"MC.CastRight",this.rotationObject,new Vector3(0.5f,0f,-1f));
this.cameraColliders=new GameObject[]{this.colliderLocations.castUpLocation,this.colliderLocations.castDownLocation,this.colliderLocations.castLeftLocation,this.colliderLocations.castRightLocation};
}
private GameObject Part(GameObject part,string partName,GameObject parent,Vector3 localPosition)
{
if(part)
{
return part;
}
Transform found=this.FindBelow(this.transform,partName);
if(found)
{
return found.gameObject;
}
part=new GameObject(partName);
part.transform.parent=parent.transform;
part.transform.localPosition=localPosition;
part.transform.localRotation=Quaternion.identity;
return part;
}
private Transform FindBelow(Transform t,string partName)
{
foreach(Transform child in t)
{
if(child.name == partName)
{
return child;
}
Transform found=this.FindBelow(child,partName);
if(found)
{
return found;
}
}
return null;
}
// The presets write their settings right after adding the rig, so the starting pose waits for Start.
public void Start()
{
if(!this.player)
{
this.player=GameObject.FindWithTag(@"Player");
}
this.hRotation=this.AngleClamp(0f,this.horizontal.minimumAngle,this.horizontal.maximumAngle);
this.vRotation=this.AngleClamp(0f,this.vertical.minimumAngle,this.vertical.maximumAngle);
this.rotationObject.transform.localRotation=Quaternion.Euler(this.vRotation,this.hRotation,0f);
this.PlaceScroller();
}
public void LateUpdate()
{
if(this.player)
{
this.transform.position=Vector3.Lerp(this.transform.position,this.player.transform.position,Time.deltaTime * this.smooth.Location);
}
if(this.cameraRotationMode == CameraRotation.MouseHorizontalAndVertical)
{
this.hRotation=this.AngleClamp(this.hRotation+Input.GetAxis(@"Mouse X")*this.horizontal.mouseSensitivity,this.horizontal.minimumAngle,this.horizontal.maximumAngle);
// Subtracted so moving the mouse up tilts the view up.
this.vRotation=this.AngleClamp(this.vRotation-Input.GetAxis(@"Mouse Y")*this.vertical.mouseSensitivity,this.vertical.minimumAngle,this.vertical.maximumAngle);
}
if(this.cameraRotationMode != CameraRotation.None)
{
this.rotationObject.transform.localRotation=Quaternion.Slerp(this.rotationObject.transform.localRotation,Quaternion.Euler(this.vRotation,this.hRotation,0f),Time.deltaTime * this.smooth.Rotation);
}
// MCScroll, where present, sets the distance itself after its collision checks.
if(!this.GetComponent(@"MCScroll"))
{
this.PlaceScroller();
}
}
private void PlaceScroller()
{
Vector3 localPosition=this.scroller.transform.localPosition;
localPosition.z=-this.preferredDistance;
this.scroller.transform.localPosition=localPosition;
}
/// <summary>
/// Brings the angle into -360..360, then within min and max.
/// </summary>
public float AngleClamp(float angle,float min,float max)
{
if(angle < -360f)
{
angle+=360f;
}
if(angle > 360f)
{
angle-=360f;
}
return Mathf.Clamp(angle,min,max);
}
public void SetHorizontalRotation(float angle)
{
this.hRotation=this.AngleClamp(angle,this.horizontal.minimumAngle,this.horizontal.maximumAngle);
}
public void SetVerticalRotation(float angle)
{
this.vRotation=this.AngleClamp(angle,this.vertical.minimumAngle,this.vertical.maximumAngle);
}
}
