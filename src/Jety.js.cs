/// <summary>
/// While Vertical is positive, the light pulses between 0 and 6 on a cosine repeating every
/// duration seconds; otherwise its intensity is 0.
/// </summary>
public class JetLightPulse : UnityEngine.MonoBehaviour {
    public float duration = 1f;

    public virtual void Update()
    {
        if (Inputs.GetAxis("Vertical") > 0)
        {
            float phase = (UnityEngine.Time.time / this.duration) * 2 * ((float)3.1415926535897931);
            float pulse = (UnityEngine.Mathf.Cos(phase) * 0.5f) + 0.5f;
            this.light.intensity = pulse * 6;
        }
        else
        {
            this.light.intensity = 0;
        }
    }
}
