public class Tilt : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

    public bool moveable = true;

    public virtual void Update()
    {
        if (this.moveable)
        {
            UnityEngine.Vector2 vector = UnityEngine.Vector2.zero;
            // Tilt input counts only while Hold is pressed. Otherwise the target is zero and the
            // board eases back to level.
            if (Inputs.GetButton("Hold"))
            {
                vector = new UnityEngine.Vector2(Inputs.GetAxis("Horizontal"), Inputs.GetAxis("Vertical"));
            }
            // Full input targets a 30° tilt, eased at a deltaTime fraction per frame. The ±180
            // shift cancels out.
            this.rotation.x = (UnityEngine.Mathf.Lerp(180 + this.rotation.x, 180 - (vector.y * 30), UnityEngine.Time.deltaTime)) - 180;
            this.rotation.z = (UnityEngine.Mathf.Lerp(180 + this.rotation.z, 180 - (vector.x * 30), UnityEngine.Time.deltaTime)) - 180;
            this.transform.localEulerAngles = this.rotation;
        }
    }

    /// <summary>
    /// Both messages go to the main camera's object, so MultiPit must sit there. Next gets the
    /// transform of the object that entered, then this board is destroyed.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider info)
    {
        ((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("Next", ((UnityEngine.Component)info).transform);
        ((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("DestroyMe", this.gameObject);
    }
}
