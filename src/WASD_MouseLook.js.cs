/// <summary>
/// While moveable, eases this object's yaw toward MoveHorizontal × 100 degrees and its pitch toward
/// RotateVertical × -50 degrees, closing a deltaTime fraction of the gap each frame, then applies
/// them as local angles. The 180 offsets cancel inside Lerp.
/// </summary>
public class PadLook : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

    public bool moveable = true;

    public string InputSuffix = string.Empty;

    public virtual void Update()
    {
        if (this.moveable)
        {
            UnityEngine.Vector2 vector = new UnityEngine.Vector2(Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("MoveHorizontal", this.InputSuffix)), Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("RotateVertical", this.InputSuffix)));
            this.rotation.y = (UnityEngine.Mathf.Lerp(180 + this.rotation.y, 180 - (vector.x * -100), UnityEngine.Time.deltaTime)) - 180;
            this.rotation.x = (UnityEngine.Mathf.Lerp(180 + this.rotation.x, 180 - (vector.y * 50), UnityEngine.Time.deltaTime)) - 180;
            this.transform.localEulerAngles = this.rotation;
        }
    }
}
