using System;
using UnityEngine;

[Serializable]
// This camera smoothes out rotation around the y-axis and height.
// Horizontal Distance to the target is always fixed.

// There are many different ways to smooth the rotation but doing it this way gives you a lot of control over how the camera behaves.
[AddComponentMenu("Third Person Camera/Spring Follow Camera")]
public class SpringFollowCamera : MonoBehaviour {

    public Transform target = null;
    public float distance = 4.0f;
    public float height = 1.0f;
    public float smoothLag = 0.2f;
    public float maxSpeed = 10f;
    public float snapLag = 0.3f;
    public float clampHeadPositionScreenSpace = 0.75f;
    public LayerMask lineOfSightMask = 0;

    private bool isSnapping = false;

    private Vector3 headOffset = Vector3.zero;

    private Vector3 centerOffset = Vector3.zero;

    private ThirdPersonController controller = null;
    private Vector3 velocity = Vector3.zero;
    /// <summary>
    /// Starts far above any reachable height, so the first jumping frame still takes the new
    /// height.
    /// </summary>
    private float targetHeight = 100000.0f;

    public void Awake() {
        DidChangeTarget();
    }

    public void DidChangeTarget() {
        if (target)
        {
            var characterController = target.collider as CharacterController;
            if (characterController)
            {
                // Offsets are measured from the target's pivot and computed only on a target
                // change. The head offset uses the top of the collider bounds.
                centerOffset = characterController.bounds.center - target.position;
                headOffset = centerOffset;
                headOffset.y = characterController.bounds.max.y - target.position.y;
            }

            if(target)
                controller = target.GetComponent(typeof(ThirdPersonController)) as ThirdPersonController;

            if (controller == null)
                Debug.Log("Please assign a target to the camera that has a super mario controller.");
        }
    }

    public void Apply (Transform dummyTarget, Vector3 dummyCenter) {

        // Calculate the current & target centers of the character. This is the position we'll be focusing on.
        var centerPos = target.position + centerOffset;
        var headPos = target.position + headOffset;

        if (controller.IsJumping()) {
            // When jumping don't move camera upwards but only down!
            var newTargetHeight = centerPos.y + height;
            // While jumping, the height only follows downward, unless it would rise by more than 5
            // units.
            if (newTargetHeight < targetHeight || (newTargetHeight - targetHeight) > 5) {
                targetHeight = centerPos.y + height;
            }
        }
        else
            targetHeight = centerPos.y + height;

	
        // When pressing Fire2 (alt) the camera will snap to the target direction real quick.
        if (Input.GetButton("Fire2") && !isSnapping) {
            // We are snapping the camera to the target
            velocity = Vector3.zero;
            // In snapping mode, velocity.x holds angle speed and velocity.z holds distance speed,
            // so the position speeds must not carry over.
            isSnapping = true;
        }

        // Damp the position of the center of the character.
        if (isSnapping)
            ApplySnapping(centerPos);
        else
            ApplyPositionDamping (new Vector3(centerPos.x, targetHeight, centerPos.z));

        // Adjust the rotation of the camera
        SetUpRotation(centerPos, headPos);
    }

    public void LateUpdate() {
        if (target)
            Apply(null, Vector3.zero);
    }

    public void ApplySnapping (Vector3 targetCenter) {
        // Position
        var _position = transform.position;
        // Distance is measured horizontally only.
        var _offsetToCenter = _position - targetCenter;
        _offsetToCenter.y = 0;
        var _distanceToTarget = _offsetToCenter.magnitude;

        // Target yaw angle.
        var _originalTargetAngle = target.eulerAngles.y;
        // Current yaw angle.
        var _currentAngle = transform.eulerAngles.y;

        // Damp the angle
        _currentAngle = Mathf.SmoothDampAngle(_currentAngle, _originalTargetAngle, ref velocity.x, snapLag);
        _distanceToTarget = Mathf.SmoothDamp(_distanceToTarget, distance, ref velocity.z, snapLag);

        // Position
        var _newPosition = targetCenter;
        // The camera is placed behind the character along the damped yaw.
        _newPosition += Quaternion.Euler(0, _currentAngle, 0) * Vector3.back * _distanceToTarget;
        _newPosition.y = Mathf.SmoothDamp(_position.y, targetCenter.y + height, ref velocity.y, smoothLag, maxSpeed);
        _newPosition = AdjustLineOfSight(_newPosition, targetCenter);
        
        transform.position = _newPosition;
        // Snapping ends once the yaw is within 3 degrees of the target's yaw, and damping then
        // restarts from rest.
        if (AngleDistance(_currentAngle, _originalTargetAngle) < 3.0f) {
            isSnapping = false;
            velocity = Vector3.zero;
        }
    }
	
    public Vector3 AdjustLineOfSight (Vector3 newPosition, Vector3 target) {
        var hit = new RaycastHit();
        // If geometry blocks the view, the camera moves to the hit point and its damping restarts
        // from rest.
        if (Physics.Linecast(target, newPosition, out hit, lineOfSightMask.value)) {
            velocity = Vector3.zero;
            return hit.point;
        }
	
        return newPosition;
    }
	
    public void ApplyPositionDamping (Vector3 targetCenter) {
        var _position = transform.position;
        var _offsetToCenter = _position - targetCenter;
        _offsetToCenter.y = 0;
		
        // The camera keeps its current horizontal direction at a fixed distance. Directly above
        // the center, the offset normalizes to zero and the goal becomes the center itself.
        var _targetPos = _offsetToCenter.normalized * distance + targetCenter;

        var _newPosition = new Vector3();
        _newPosition.x = Mathf.SmoothDamp(_position.x, _targetPos.x, ref velocity.x, smoothLag, maxSpeed);
        _newPosition.z = Mathf.SmoothDamp(_position.z, _targetPos.z, ref velocity.z, smoothLag, maxSpeed);
        // Here targetCenter.y is the height already chosen in Apply, so it is not offset again.
        _newPosition.y = Mathf.SmoothDamp(_position.y, targetCenter.y, ref velocity.y, smoothLag, maxSpeed);
		
        _newPosition = AdjustLineOfSight(_newPosition, targetCenter);

        transform.position = _newPosition;
    }
	
    public void SetUpRotation(Vector3 centerPos, Vector3 headPos) {
        var _position = transform.position;
        var _offsetToCenter = centerPos - _position;

        // Generate base rotation only around y-axis
        var _yRotation = Quaternion.LookRotation(new Vector3(_offsetToCenter.x, 0, _offsetToCenter.z));

        // This pitches down to look at a point height below and distance ahead.
        var _relativeOffset = Vector3.forward * distance + Vector3.down * height;

        transform.rotation = _yRotation * Quaternion.LookRotation(_relativeOffset);

        // Calculate the projected center position and top position in world space. Then generate a rotation around the x - axis
        var cameraPos = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 1));
        var postOffset = camera.ViewportPointToRay(new Vector3(0.5f, clampHeadPositionScreenSpace, 1));
        var centerRay = cameraPos.GetPoint(distance);
        var topRay = postOffset.GetPoint(distance);

        var centerToTopAngle = Vector3.Angle(cameraPos.direction, postOffset.direction);

        // Degrees of view per unit of height at distance, a linear approximation.
        var heightToAngle = centerToTopAngle / (centerRay.y - topRay.y);

        var extraLookAngle = heightToAngle * (centerRay.y - centerPos.y);
        // The camera tilts only when the character's center lies past the clamp line at
        // clampHeadPositionScreenSpace, and then only by the excess angle.
        if (extraLookAngle < centerToTopAngle)
            extraLookAngle = 0;
        else {
            extraLookAngle = extraLookAngle - centerToTopAngle;
            transform.rotation *= Quaternion.Euler(-extraLookAngle, 0, 0);
        }
    }
	
    public float AngleDistance (float a, float b) {
        // The distance is the shorter way round, whatever turns either angle holds.
        return Mathf.Abs(Mathf.DeltaAngle(a, b));
    }

    public Vector3 GetCenterOffset() {
        return centerOffset;
    }

    /// <summary>
    /// Use this rather than assigning target directly, so the offsets and controller are refreshed.
    /// </summary>
    public void SetTarget(Transform t) {
        target = t;
        DidChangeTarget();
    }
}
