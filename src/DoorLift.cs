/*
 * Slides targeti up while a trigger is occupied and back down to its starting height afterwards,
 * playing a sound at each change. Update reads the openDoor flag that the trigger callbacks set.
 */
using UnityEngine;
using System.Collections;

public class DoorLift : MonoBehaviour {
public Transform targeti;
public float moveSpeed = 5.0f;
public float upMaxDistance= 10.0f;
public AudioClip openCloseSound;

private Vector3 initPosition;
private bool openDoor = false;

void Start () {
initPosition = targeti.transform.position;
}
void Update () {

if (targeti) {
	if (openDoor==true) {
	// upMaxDistance caps the world Y, not the height above the start. At moveSpeed 5 and 0.02 s
	// per frame, the door rises by 0.1 each frame.
	float EnCheminY = Mathf.Min (upMaxDistance, targeti.position.y+moveSpeed*Time.deltaTime);
	Vector3 positionsTempo = targeti.position;
	positionsTempo.y = EnCheminY;
	targeti.position = positionsTempo;
	}
	else {
	float NewYPos = Mathf.Max (initPosition.y, targeti.position.y-moveSpeed*Time.deltaTime);
	Vector3 positionsTemp = targeti.position;
	positionsTemp.y = NewYPos;
	targeti.position = positionsTemp;
	}
}

} 

void OnTriggerEnter(){
	openDoor = true;
	audio.PlayOneShot(openCloseSound);
}

/// <summary>
/// Runs as a coroutine, so closing begins two seconds after the exit.
/// </summary>
IEnumerator OnTriggerExit(){
	yield return new WaitForSeconds(2);
	openDoor = false;
	audio.PlayOneShot(openCloseSound);
}
}
