/// <summary>
/// Orbits this object around a target by yaw and pitch read from the rotate axes, with height and
/// distance derived from the pitch value.
/// </summary>
[System.Serializable]
public class OrbitCamera : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;

    public int rotateSpeed = 45;

    private float yRot = 30;
    private float xRot;

    public float distance = 5f;

    public virtual void FixedUpdate()
    {
        this.transform.position = target.position;
        this.transform.rotation = UnityEngine.Quaternion.identity;
        float height = 2 - ((xRot - 60) / 100);
        UnityEngine.Vector3 position = this.transform.position;
        position.y = height;
        this.transform.position = position;
        this.transform.Rotate(0, yRot, 0);
        // For negative xRot the clamp yields xRot / 10, e.g. -50 pitches only -5 degrees.
        this.transform.Rotate(UnityEngine.Mathf.Clamp(xRot, xRot / 10, 45), 0, 0);
        // Backs off by distance * (xRot + 300) / 400, which is 4.5 units at xRot 60 and 2.5 at
        // -100 for distance 5.
        this.transform.Translate(0, 0, -distance * (xRot + 300) / 400f);
    }

    public virtual void Update()
    {
        yRot = (yRot + (Inputs.GetAxis("RotateHorizontal") * rotateSpeed * UnityEngine.Time.deltaTime)) % 360;
        xRot = UnityEngine.Mathf.Clamp(xRot + ((Inputs.GetAxis("RotateVertical") * rotateSpeed / 2) * UnityEngine.Time.deltaTime), -100f, 60f);
    }
}
