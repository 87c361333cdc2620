/*
 * Every frame, moves this tracker to a position built from the targets' positions and faces it
 * toward the first target. It finds the widest distance between any two targets and feeds the
 * MasterCamera rig: that distance plus a buffer sets its preferred distance, the tracker's yaw
 * becomes the rig's yaw, and the rotation object's local yaw grows with the target count. Awake
 * must find an object named MasterCameraRig carrying MasterCamera before Update runs.
 */
using System;
using UnityEngine;
[Serializable]
public class MultiplayerTracker : MonoBehaviour
{
	public GameObject[] targets;
	public float camBufferDistance;
	public float camAngleAdjustment;
	private Vector3 targetPosBuffer;
	private float camDistance;
	private float camDistanceBuffer;
	private float rotX;
	private MasterCamera mc;
	public MultiplayerTracker() : base()
	{
		this.camBufferDistance = 3f;
		this.targetPosBuffer = new Vector3(0f, 0f, 0f);
	}
	public virtual void Awake()
	{
		this.mc = GameObject.Find("MasterCameraRig").GetComponent("MasterCamera") as MasterCamera;
		// Starts halfway between the rig's vertical limits; limits of -30 and 60 give 15.
		this.rotX = (this.mc.vertical.minimumAngle + this.mc.vertical.maximumAngle) / 2f;
	}
	public virtual void Update()
	{
		this.camDistance = 0f;
		int i = 0;
		int j;
		for (; i < this.targets.Length; i++)
		{
			this.targetPosBuffer += this.targets[i].transform.position;
			if (i < this.targets.Length - 1)
			{
				// Each pair is measured once because j starts after i, so n targets give n(n-1)/2
				// checks; a single target yields no pair and a distance of 0.
				for (j = i + 1; j < this.targets.Length; j++)
				{
					this.camDistanceBuffer = (this.targets[i].transform.position - this.targets[j].transform.position).magnitude;
					if (!(this.camDistanceBuffer <= this.camDistance))
					{
						this.camDistance = this.camDistanceBuffer;
					}
				}
			}
		}
		// Two targets 10 apart with the default buffer of 3 give a preferred distance of 13.
		this.camDistance += this.camBufferDistance;
		this.targetPosBuffer /= ((float)(this.targets.Length + 1));
		this.gameObject.transform.position = this.targetPosBuffer;
		this.transform.LookAt(this.targets[0].transform);
		this.mc.preferredDistance = this.camDistance;
		float trackerYaw = this.transform.eulerAngles.y;
		Vector3 rigAngles = this.mc.transform.eulerAngles;
		rigAngles.y = trackerYaw;
		this.mc.transform.eulerAngles = rigAngles;
		// Two targets with an adjustment of 0 give a local yaw of 90 degrees.
		float rotationYaw = 45 * this.targets.Length + this.camAngleAdjustment;
		Vector3 rotationAngles = this.mc.rotationObject.transform.localEulerAngles;
		rotationAngles.y = rotationYaw;
		this.mc.rotationObject.transform.localEulerAngles = rotationAngles;
	}
	public virtual void Main()
	{
	}
}
