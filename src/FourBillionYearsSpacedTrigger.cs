/*
 * Shows a labelled button and an OFF button while targetObj is closer than proximity; clicking the
 * first draws aTexture stretched over a 650×450 area at (900, 10) until OFF is clicked or the
 * player leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class FourBillionYearsSpacedTrigger : MonoBehaviour
{
	public Texture aTexture;

	public GameObject targetObj;

	public float proximity;

	private bool buttonOn;

	private bool windowOn;

	private Rect windowRect;

	public FourBillionYearsSpacedTrigger()
	{
		proximity = 3f;
		windowRect = new Rect(150f, 150f, 120f, 50f);
	}

	public virtual void Update()
	{
		float num = Vector3.Distance(targetObj.transform.position, transform.position);
		// Strict less-than: at the default 3, a distance of 2.9 shows the buttons and 3.0 hides
		// them.
		if (!(num >= proximity)) buttonOn = true; else buttonOn = false;
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		// Outside range the texture flag is cleared, so returning starts with the image hidden.
		if (buttonOn == flag)
		{
			if (GUI.Button(new Rect(20f, 20f, 300f, 30f), "-4  Milliards annees")) windowOn = true;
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
