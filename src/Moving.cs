/*
 * Moves the object back and forth between its start position and a point distance along direction,
 * pausing waitingTime seconds at each end. Update picks the target through return2Start and holds
 * still while inWaiting, and MoveTo does the stepping and reports arrival, after which speed
 * restarts from 0.
 */
using UnityEngine;

[System.Serializable]
public class Moving : MonoBehaviour {
	public Vector3 direction;
	public float distance;
	public float maxSpeed;
	public float acceleration;
	public float amortization;
	public float waitingTime;
	public float endRadius;
	public float speed = 0;
	private Vector3 startPosition;
	private Vector3 endPosition;
	private float startWaiting;
	private bool inWaiting;
	private bool return2Start = false;
	
	// Use this for initialization
	public void  Start (){
		startPosition = transform.position;
		endPosition = transform.position + direction * distance;
		inWaiting = false;
	}
	// Update is called once per frame
	public void  Update (){
		if(!return2Start && !inWaiting) {
			if(MoveTo(endPosition)) {
				inWaiting = true;
				startWaiting = Time.time;
				return2Start = true;
				speed = 0;
			}
		}
		else if(!inWaiting) {
			if(MoveTo(startPosition)) {
				inWaiting = true;
				startWaiting = Time.time;
				return2Start = false;
				speed = 0;
			}
		}
		if (inWaiting && Time.time - startWaiting >= waitingTime) {
			inWaiting = false;	
		}
	}
	
	/// <summary>
	/// Speed grows by acceleration per second up to maxSpeed. The step is remaining distance /
	/// amortization * speed, capped at speed, so it slows near the target: with speed 2 and
	/// amortization 4, 10 units away is capped at 2 and 1 unit away gives 0.5. Returns true within
	/// endRadius.
	/// </summary>
	public bool MoveTo(Vector3 destination) {
		Vector3 toTravel;
		Vector3 nowTravel;
		toTravel = destination - transform.position;
		speed += acceleration * Time.deltaTime;
		speed = Mathf.Clamp(speed, 0, maxSpeed);
		nowTravel = toTravel/amortization * speed;
		if(nowTravel.magnitude > speed) {
			nowTravel = toTravel.normalized;
			nowTravel *= speed;
		}			
		transform.position = transform.position + nowTravel * Time.deltaTime;
		return (toTravel.magnitude < endRadius) ? true : false;
	}
}
