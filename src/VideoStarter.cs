/*
 * Sends reveilleVideo to Target's components when this object starts; videochargee is reset to 0
 * right before the check, so the message is sent on every Start.
 */
using System;

[Serializable]
public class VideoStarter : UnityEngine.MonoBehaviour
{
	private videocontrollerNoRsz_TextDynUrl script;
	public UnityEngine.GameObject Target;
	public int videochargee;
	public UnityEngine.Color highlightColor = UnityEngine.Color.red;
	public int rollover;
	public virtual /*UnityEngine.*/void Start()
	{
		script = (videocontrollerNoRsz_TextDynUrl)(object)Target.GetComponent("videocontrollerNoRsz_TextDynUrl");
		videochargee = 0;
		UnityEngine.Debug.Log("appuye sur play");
		if (videochargee == 0)
		{
			Target.SendMessage("reveilleVideo");
			videochargee = 1;
		}
	}
}
