/// <summary>
/// Rotates this object away from its starting local rotation by yaw and pitch angles accumulated
/// from the Horizontal and Vertical axes, each clamped to its own range. The axes field selects
/// both angles, yaw only, or pitch only. Start records the starting rotation that Update multiplies
/// onto.
/// </summary>
public enum RotationAxes2
{
    MouseXAndY,
    MouseX,
    MouseY
};
public class MouseLook : UnityEngine.MonoBehaviour {
    public RotationAxes2 axes = RotationAxes2.MouseXAndY;
    public float sensitivityX = 3;
    public float sensitivityY = 3;

    public float minimumX = -360f;
    public float maximumX = 360f;

    public float minimumY = -60f;
    public float maximumY = 60f;

    public float rotationX;
    public float rotationY;

    public UnityEngine.Quaternion originalRotation;

    public virtual void Update()
    {
        UnityEngine.Quaternion yQuaternion = default(UnityEngine.Quaternion);
        UnityEngine.Quaternion xQuaternion = default(UnityEngine.Quaternion);
        UnityEngine.Debug.Log(xQuaternion);
        // Input under 0.2 in magnitude on both sticks is a dead zone that skips every mode.
        if (UnityEngine.Mathf.Abs(Inputs.GetAxis("Horizontal")) >= 0.2f || UnityEngine.Mathf.Abs(Inputs.GetAxis("Vertical")) >= 0.2f)
        {
            if (this.axes == RotationAxes2.MouseXAndY)
            {
                // Angles accumulate per frame: axis 1 at sensitivity 3 adds 3 degrees each frame,
                // so turn speed follows the frame rate.
                this.rotationX += Inputs.GetAxis("Horizontal") * this.sensitivityX;
                this.rotationY += Inputs.GetAxis("Vertical") * this.sensitivityY;
                this.rotationX = MouseLook.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
                // With the default limits, a pitch that reaches 75 is held at 60.
                this.rotationY = MouseLook.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
                xQuaternion = UnityEngine.Quaternion.AngleAxis(this.rotationX, UnityEngine.Vector3.up);
                yQuaternion = UnityEngine.Quaternion.AngleAxis(this.rotationY, UnityEngine.Vector3.left);
                // Yaw about up is applied first, then pitch about left in the yawed frame, both
                // relative to originalRotation.
                this.transform.localRotation = ((UnityEngine.Quaternion)this.originalRotation) * xQuaternion * yQuaternion;
            }
            else if (this.axes == RotationAxes2.MouseX)
            {
                this.rotationX += Inputs.GetAxis("Horizontal") * this.sensitivityX;
                this.rotationX = MouseLook.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
                xQuaternion = UnityEngine.Quaternion.AngleAxis(this.rotationX, UnityEngine.Vector3.up);
                this.transform.localRotation = ((UnityEngine.Quaternion)this.originalRotation) * xQuaternion;
            }
            else
            {
                this.rotationY += Inputs.GetAxis("Vertical") * this.sensitivityY;
                this.rotationY = MouseLook.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
                yQuaternion = UnityEngine.Quaternion.AngleAxis(this.rotationY, UnityEngine.Vector3.left);
                this.transform.localRotation = ((UnityEngine.Quaternion)this.originalRotation) * yQuaternion;
            }
        }
    }

    public virtual void Start()
    {
        if ((bool)this.rigidbody)
        {
            // Freezing the Rigidbody's rotation keeps physics from turning the object away from
            // these angles.
            this.rigidbody.freezeRotation = true;
        }
        this.originalRotation = this.transform.localRotation;
    }

    /// <summary>
    /// Shifts the angle by 360 at most once when it lies outside -360..360, then clamps it to
    /// min..max. For example, 370 becomes 10 before clamping, while 800 becomes 440 and is then
    /// clamped.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
        {
            angle += 360;
        }
        if (angle > 360)
        {
            angle -= 360;
        }
        return UnityEngine.Mathf.Clamp(angle, min, max);
    }
}
