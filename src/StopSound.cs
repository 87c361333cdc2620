/*
 * Has empty Start and Update hooks, so attaching it to an object adds no behaviour.
 */
using System;
using UnityEngine;
[Serializable]
public class StopSound : MonoBehaviour
{
	public StopSound() : base()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
