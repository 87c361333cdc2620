/// <summary>
/// While moveable, slides this object along world forward and right by an eighth of the Vertical
/// and Horizontal axis values each frame (axis 1 gives 0.125 units), then resets its local rotation
/// to the rotation field.
/// </summary>
public class PlanarMover : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

    public bool moveable = true;

    public string InputSuffix = string.Empty;

    public virtual void Update()
    {
        if (this.moveable)
        {
            this.transform.Translate((UnityEngine.Vector3.forward * (Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Vertical", this.InputSuffix)) / 8)), UnityEngine.Space.World);
            this.transform.Translate((UnityEngine.Vector3.right * (Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Horizontal", this.InputSuffix)) / 8)), UnityEngine.Space.World);
            this.transform.localEulerAngles = this.rotation;
        }
    }
}
