/// <summary>
/// While moveable and the Vertical axis named with InputSuffix is at least 0.2 in magnitude, moves
/// this object along its local z opposite the axis sign, Speed units per frame at full deflection.
/// </summary>
public class ForwardMover : UnityEngine.MonoBehaviour {
    public float Speed = 0.06f;

    public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

    public bool moveable = true;

    public string InputSuffix = string.Empty;

    public virtual void Update()
    {
        if (this.moveable)
        {
            if (UnityEngine.Mathf.Abs(Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Vertical", this.InputSuffix))) >= 0.2f)
            {
                this.transform.Translate(((UnityEngine.Vector3.forward * -Inputs.GetAxis(Boo.Lang.Runtime.RuntimeServices.op_Addition("Vertical", this.InputSuffix))) * this.Speed), UnityEngine.Space.Self);
            }
        }
    }
}
