/*
 * At start, builds a 5 by 5 wall of physics cubes spaced one unit apart, with rows along y and
 * columns along x, all at z 0.
 */
using System;
using UnityEngine;

[Serializable]
public class BuildWall : MonoBehaviour
{
	public virtual void Start()
	{
		int i = 0;
		while (i < 5)
		{
			for (int j = 0; j < 5; j++)
			{
				GameObject CubeInstance = GameObject.CreatePrimitive(PrimitiveType.Cube);
				CubeInstance.AddComponent(typeof(Rigidbody));
				CubeInstance.transform.position = new Vector3(j, i, 0);
			}
			i++;
		}
	}
	
	public virtual void Main()
	{
	}
}
