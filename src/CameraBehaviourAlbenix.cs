/*
 * Keeps the camera orbiting its target under mouse control. Every LateUpdate, mouse motion
 * accumulates into yaw and pitch, pitch is held within limits, and the camera is set distance
 * units behind the target. The scroll wheel then moves distance within the zoom range, which takes
 * effect on the next frame.
 */
using UnityEngine;

[System.Serializable]
public class CameraBehaviourAlbenix : MonoBehaviour
{
    public Transform target;
    public float distance;
    public Vector2 rotSpeed;
    public float rotSensivity;
    public float zoomSpeed;
    public float zoomMin;
    public float zoomMax;
    public float yMinLimit;
    public float yMaxLimit;

    private Vector2 rotDir = Vector2.zero;

    void Awake()
    {
        Vector3 angles = transform.eulerAngles;
        rotDir.x = angles.y;
        rotDir.y = angles.x;
    }

    void LateUpdate()
    {
        UpdateCamera();
    }

    void UpdateCamera()
    {
        if (target)
        {
            rotDir.x += Input.GetAxis("Mouse X") * rotSpeed.x * rotSensivity;
            // Subtracted so that moving the mouse upward lowers pitch and tilts the camera up.
            rotDir.y -= Input.GetAxis("Mouse Y") * rotSpeed.y * rotSensivity;

            rotDir.y = ClampAngle(rotDir.y, yMinLimit, yMaxLimit);

            Quaternion rot = Quaternion.Euler(rotDir.y, rotDir.x, 0);

            Vector3 pos = rot * new Vector3(0f, 0f, -distance) + target.position;

            transform.rotation = rot;
            transform.position = pos;

            UpdateZoom();
        }
    }

    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360) angle += 360;
        if (angle > 360) angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }

    void UpdateZoom()
    {
        float wheel = Input.GetAxis("Mouse ScrollWheel");
        // Only the wheel's sign counts: each frame moves zoomSpeed * deltaTime, so a speed of 10
        // at 0.02 s gives 0.2 units.
        if (wheel > 0) distance -= zoomSpeed * Time.deltaTime;
        else if (wheel < 0) distance += zoomSpeed * Time.deltaTime;
        if (distance <= zoomMin) distance = zoomMin;
        else if (distance >= zoomMax) distance = zoomMax;
    }
}
