/*
 * Spins its object about the vertical axis at 10 degrees per second, regardless of frame rate.
 */
using System;
using UnityEngine;
[Serializable]
public class ContinuousRotator : MonoBehaviour
{
	public ContinuousRotator() : base()
	{
	}
	public virtual void Update()
	{
		this.transform.Rotate(0f, Time.deltaTime * 10f, 0f);
	}
	public virtual void Main()
	{
	}
}
