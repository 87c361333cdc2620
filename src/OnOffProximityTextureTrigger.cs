/*
 * Offers ON and OFF buttons while targetObj is closer than proximity, and while ON is active draws
 * aTexture stretched over a 650×450 rect at (900, 10).
 */
using System;
using UnityEngine;

[Serializable]
public class OnOffProximityTextureTrigger : MonoBehaviour
{
	public Texture aTexture;

	public GameObject targetObj;

	public float proximity;

	private bool buttonOn;

	private bool windowOn;

	private Rect windowRect;

	public OnOffProximityTextureTrigger()
	{
		proximity = 3f;
		windowRect = new Rect(150f, 150f, 120f, 50f);
	}

	public virtual void Update()
	{
		float num = Vector3.Distance(targetObj.transform.position, transform.position);
		// Strictly below proximity only: at the default 3, a distance of exactly 3 gives buttonOn
		// false.
		if (!(num >= proximity))
		{
			buttonOn = true;
		}
		else buttonOn = false;
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		// Leaving range forces windowOn off, so returning starts with the texture hidden.
		if (buttonOn == flag)
		{
			if (GUI.Button(new Rect(20f, 20f, 40f, 30f), "ON")) windowOn = true;
			if (GUI.Button(new Rect(20f, 50f, 40f, 30f), "OFF")) windowOn = false;
			if (windowOn == flag) GUI.DrawTexture(new Rect(900f, 10f, 650f, 450f), aTexture, ScaleMode.StretchToFill, true, 2f);
		}
		else windowOn = false;
	}

	public virtual void WindowFunction(int windowID)
	{
	}

	public virtual void Main()
	{
	}
}
