using UnityEngine;

/// <summary>
/// A left click sets the target to the point where the mouse ray meets a horizontal plane through
/// the object, and turns the object to face it. If the ray misses the plane, nothing changes.
/// </summary>
public class MouseClickMoveToward : MonoBehaviour {
public int smooth;
private Vector3 targetPosition;

void Start(){targetPosition = transform.position;}

void Update(){
if (Input.GetKeyDown(KeyCode.Mouse0)) {
		Plane playerPlane = new Plane (Vector3.up, transform.position);
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		float hitdist = 0.0f;
		
		if (playerPlane.Raycast (ray, out hitdist)) {
			Vector3 targetPoint = ray.GetPoint (hitdist);
			
			targetPosition = ray.GetPoint (hitdist);
			
			Quaternion targetRotation = Quaternion.LookRotation (targetPoint - transform.position);
			transform.rotation = targetRotation;
		}
	}
// Each frame covers deltaTime * smooth of the remaining distance. At 0.02 s and smooth 5 that is
// 10% per frame. With smooth at 0, the object never moves.
transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * smooth);
	
}

}
