/// <summary>
/// Renders this object's camera into a cubemap after each frame's updates. If none is assigned,
/// Start creates a 64-pixel one and binds it as the material's _Cube texture.
/// </summary>
public class Reflection : UnityEngine.MonoBehaviour {
    public UnityEngine.Cubemap cubemap;

    public virtual void Start()
    {
        if (this.cubemap == ((UnityEngine.Cubemap)null))
        {
            this.cubemap = new UnityEngine.Cubemap(0x40, UnityEngine.TextureFormat.ARGB32, false);
            ((UnityEngine.Renderer)this.renderer).material.SetTexture("_Cube", this.cubemap);
        }
    }

    public virtual void LateUpdate()
    {
        this.camera.RenderToCubemap(this.cubemap, 0x3f);
    }
}
