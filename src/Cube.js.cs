/// <summary>
/// Moves this object along its own up axis by Speed units in every frame that the Jump button is
/// held, so the rise per second follows the frame rate.
/// </summary>
public class Jumper : UnityEngine.MonoBehaviour {
    public float Speed = 0.5f;

    public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

    public bool moveable = true;

    public string InputSuffix = string.Empty;

    public virtual void Update()
    {
        if (Inputs.GetButton("Jump"))
        {
            this.transform.Translate(UnityEngine.Vector3.up * this.Speed, UnityEngine.Space.Self);
        }
        else
        {
            this.transform.Translate(UnityEngine.Vector3.up * 0, UnityEngine.Space.Self);
        }
    }
}
