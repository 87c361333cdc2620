/// <summary>
/// While moveable and the Lateral axis named with InputSuffix is at least 0.2 in magnitude, moves
/// this object along its local x in the axis direction by axis × Speed each frame.
/// </summary>
public class StrafeMover : UnityEngine.MonoBehaviour {
    public float Speed = 0.06f;

    public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

    public bool moveable = true;

    public string InputSuffix = string.Empty;

    public virtual void Update()
    {
        if (this.moveable)
        {
            if (UnityEngine.Mathf.Abs(Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Lateral", this.InputSuffix))) >= 0.2f)
            {
                this.transform.Translate(((UnityEngine.Vector3.right * Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Lateral", this.InputSuffix))) * this.Speed), UnityEngine.Space.Self);
            }
        }
    }
}
