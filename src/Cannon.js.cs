/*
 * Spawns shell prefabs from this object's position and rotation while the Fire button is held.
 * Each shot spends one ammo, and there is at most one shot every fireRate seconds.
 */
using System;
public class Shooter : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip shotsound;

    public UnityEngine.GameObject shellPrefab;

    public int proyectilevelocity;

    public int ammo;

    public float fireRate = 1f;

    private float nextfire;

    public virtual void FixedUpdate()
    {
        if (Inputs.GetButton("Fire") && !(UnityEngine.Time.time <= this.nextfire) && (this.ammo > 0))
        {
            this.ShotProyectile();
        }
    }

    public virtual void ShotProyectile()
    {
        if (!(UnityEngine.Time.time <= this.nextfire))
        {
            UnityEngine.GameObject shell = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.shellPrefab, this.transform.position, this.transform.rotation);
            ((UnityEngine.Rigidbody)shell.GetComponentInChildren(typeof(UnityEngine.Rigidbody))).velocity = this.transform.TransformDirection(new UnityEngine.Vector3(0, 0, this.proyectilevelocity));
            this.ammo--;
            if (this.shotsound)
            {
                this.audio.PlayOneShot(this.shotsound);
            }
            UnityEngine.Object.Destroy(shell, 10);
            this.nextfire = UnityEngine.Time.time + this.fireRate;
        }
    }
}
