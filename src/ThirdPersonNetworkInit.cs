/*
 * When the character is network-instantiated, the owning client points the main camera at it and
 * turns NetworkInterpolatedTransform off. On every other client the copy gets a "Remote" suffix,
 * its ThirdPersonController and ThirdPersonSimpleAnimation are disabled, and interpolation is
 * turned on.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class ThirdPersonNetworkInit : MonoBehaviour
{
	public ThirdPersonNetworkInit() : base()
	{
	}
	public virtual void OnNetworkInstantiate(NetworkMessageInfo msg)
	{
		if (this.networkView.isMine)
		{
			Camera.main.SendMessage("SetTarget", this.transform);
			RuntimeServices.SetProperty(this.GetComponent("NetworkInterpolatedTransform"), "enabled", false);
		}
		else
		{
			this.name += "Remote";
			((ThirdPersonController)this.GetComponent(typeof(ThirdPersonController))).enabled = false;
			((ThirdPersonSimpleAnimation)this.GetComponent(typeof(ThirdPersonSimpleAnimation))).enabled = false;
			RuntimeServices.SetProperty(this.GetComponent("NetworkInterpolatedTransform"), "enabled", true);
		}
	}
	public virtual void Main()
	{
	}
}
