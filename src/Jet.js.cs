/// <summary>
/// While the Vertical axis is positive, turns on the particle emitter and pulses the light between
/// 0 and 3 on a cosine that repeats every duration seconds. It also plays jetsound at most once per
/// soundrate seconds. Otherwise emission and light are both off.
/// </summary>
public class JetThruster : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip jetsound;

    public float soundrate = 0.02f;

    private float nextsound;

    public float duration = 1f;

    public virtual void Update()
    {
        if (Inputs.GetAxis("Vertical") > 0)
        {
            this.particleEmitter.emit = true;
            float phase = (UnityEngine.Time.time / this.duration) * 2 * ((float)3.1415926535897931);
            float pulse = (UnityEngine.Mathf.Cos(phase) * 0.5f) + 0.5f;
            this.light.intensity = pulse * 3;
            if (UnityEngine.Time.time > this.nextsound)
            {
                if (this.jetsound)
                {
                    this.audio.PlayOneShot(this.jetsound);
                }
                this.nextsound = UnityEngine.Time.time + this.soundrate;
            }
        }
        else
        {
            this.particleEmitter.emit = false;
            this.light.intensity = 0;
        }
    }
}
