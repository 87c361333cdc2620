/// <summary>
/// While moveable, drives this object along its local forward by Vertical / 8 each frame and eases
/// its yaw toward Horizontal × 500 degrees by a deltaTime fraction of the gap. The x and z angles
/// keep the rotation field's values. At 60 fps with Horizontal 1 from yaw 0, one frame turns about
/// 8.3 degrees.
/// </summary>
public class VehicleDrive : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

    public bool moveable = true;

    public string InputSuffix = string.Empty;

    public virtual void Update()
    {
        if (this.moveable)
        {
            UnityEngine.Vector2 vector = UnityEngine.Vector2.zero;
            this.transform.Translate((UnityEngine.Vector3.forward * (Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Vertical", this.InputSuffix)) / 8)), UnityEngine.Space.Self);
            vector = new UnityEngine.Vector2(Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Horizontal", this.InputSuffix)), Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Vertical", this.InputSuffix)));
            this.rotation.y = (UnityEngine.Mathf.Lerp(180 + this.rotation.y, 180 - (vector.x * -500), UnityEngine.Time.deltaTime)) - 180;
            this.transform.localEulerAngles = this.rotation;
        }
    }
}
