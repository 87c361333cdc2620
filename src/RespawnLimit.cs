/*
 * Calls Respawn on the object named Player whenever a collider tagged Player enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class RespawnLimit : MonoBehaviour
{
	private PlayerControls playerControlsScript;
    void Awake()
	{
		playerControlsScript=GameObject.Find("Player").GetComponent(typeof(PlayerControls))as PlayerControls;
	}
    void OnTriggerEnter(Collider col)
	{
		if(col.tag=="Player")
			playerControlsScript.Respawn();
	}
}
