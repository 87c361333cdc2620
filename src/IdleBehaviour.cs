/*
 * Empty component that adds no behaviour to the object carrying it.
 */
using System;

	[System.Serializable]
public class IdleBehaviour : UnityEngine.MonoBehaviour
{
}
