// Stand-in for the Unity 4 engine (not the real thing): rendering, sound, camera and effect
// components as plain stored state; what is an outside effect (playing, capturing) is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader carrying that name in this stub; Unity's Shader.Find returns
        /// null when no shader of that name is found.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader;
        public Material() { name = "Default-Material"; shader = Shader.Find("Diffuse"); }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Color GetColor(string n) { object v; return props.TryGetValue(n, out v) ? (Color)v : Color.white; }
        public void SetColor(string n, Color c) { props[n] = c; }
        public Texture GetTexture(string n) { object v; return props.TryGetValue(n, out v) ? (Texture)v : null; }
        public void SetTexture(string n, Texture t) { props[n] = t; }
        public Vector4 GetVector(string n) { object v; return props.TryGetValue(n, out v) ? (Vector4)v : new Vector4(0, 0, 0, 0); }
        public void SetVector(string n, Vector4 v) { props[n] = v; }
        internal Material Copy()
        {
            Material m = new Material { name = name, shader = shader };
            foreach (KeyValuePair<string, object> p in props) m.props[p.Key] = p.Value;
            return m;
        }
    }

    public class ProceduralMaterial : Material
    {
        // A stand-in substance has every input that is asked for.
        public bool HasProceduralProperty(string inputName) { return true; }
        /// <summary>
        /// The value is ignored in this stub and no input changes; Unity sets the named input of
        /// the substance, used at the next RebuildTextures.
        /// </summary>
        public void SetProceduralFloat(string inputName, float value) { }
        public void RebuildTextures() { Engine.Print("ProceduralMaterial.RebuildTextures " + name); }
    }

    public class Renderer : Component
    {
        Material shared = new Material(), instance;
        public bool enabled = true;
        /// <summary>
        /// Visibility is just the enabled flag in this stub; in Unity, isVisible is true only while
        /// some camera actually sees the renderer.
        /// </summary>
        public bool isVisible { get { return enabled; } }
        public Material sharedMaterial { get { return shared; } set { shared = value; instance = null; } }
        // Reading material makes this renderer's own copy, as the engine does.
        public Material material
        {
            get { if (instance == null && shared != null) instance = shared.Copy(); return instance; }
            set { instance = value; shared = value; }
        }
    }
    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        // A 1x1 transparent PNG: the blank placeholder picture.
        internal static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Cubemap : Texture
    {
        public Cubemap(int size, TextureFormat format, bool mipmap) { width = height = size; }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
        public bool isReadyToPlay { get; internal set; }
    }

    // A clip or movie that plays for its length, then stops by itself unless it loops. Each call prints.
    internal class Playhead : Engine.IPlayable
    {
        readonly Func<string> what;
        readonly Func<bool> ready, loops;
        readonly Func<float> length;
        bool playing, paused;
        float position;
        internal Playhead(Func<string> what, Func<bool> ready, Func<bool> loops, Func<float> length)
        {
            this.what = what; this.ready = ready; this.loops = loops; this.length = length;
        }
        internal bool IsPlaying { get { return playing && !paused; } }
        internal void Play(bool start = true)
        {
            Engine.Print(what() + " Play");
            if (!start) return;
            if (!paused) position = 0;
            playing = true; paused = false;
            if (!Engine.playing.Contains(this)) Engine.playing.Add(this);
        }
        internal void Pause() { Engine.Print(what() + " Pause"); if (playing) paused = true; }
        internal void Stop() { Engine.Print(what() + " Stop"); playing = paused = false; position = 0; }
        public bool Advance(float dt)
        {
            if (!playing) return false;
            if (paused || !ready()) return true;
            position += dt;
            if (loops() || position < length()) return true;
            playing = false;
            Engine.Print(what() + " ended");
            return false;
        }
    }

    public class AudioSource : Behaviour
    {
        readonly Playhead head;
        public AudioClip clip;
        public bool loop;
        public AudioSource()
        {
            head = new Playhead(() => "AudioSource " + name + " [" + (clip == null ? "no clip" : clip.name) + "]",
                () => true, () => loop, () => clip == null ? 0 : clip.length);
        }
        public bool isPlaying { get { return head.IsPlaying; } }
        public void Play() { head.Play(clip != null); }
        public void Pause() { head.Pause(); }
        public void Stop() { head.Stop(); }
        public void PlayOneShot(AudioClip oneShot) { Engine.Print("AudioSource " + name + " PlayOneShot [" + (oneShot == null ? "no clip" : oneShot.name) + "]"); }
    }

    public static class AudioListener
    {
        public static float volume { get; set; }
    }

    public class MovieTexture : Texture
    {
        readonly Playhead head;
        public bool loop;
        public AudioClip audioClip { get; internal set; }
        public float duration { get; internal set; }
        internal bool ready;
        public MovieTexture() { head = new Playhead(() => "MovieTexture " + name, () => ready, () => loop, () => duration); }
        public bool isReadyToPlay { get { return ready; } }
        public bool isPlaying { get { return head.IsPlaying; } }
        public void Play() { head.Play(); }
        public void Pause() { head.Pause(); }
        public void Stop() { head.Stop(); }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (GameObject g in Engine.objects)
                    if (Engine.Live(g) && g.tag == "MainCamera")
                        foreach (Component c in g.components) if (c is Camera && ((Camera)c).enabled) return (Camera)c;
                return null;
            }
        }

        public Ray ViewportPointToRay(Vector3 p)
        {
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            float aspect = (float)Screen.width / Screen.height;
            Vector3 dir = new Vector3((p.x * 2 - 1) * tan * aspect, (p.y * 2 - 1) * tan, 1);
            return new Ray(transform.position, transform.TransformDirection(dir));
        }
        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(new Vector3(p.x / Screen.width, p.y / Screen.height, 0)); }
        /// <summary>
        /// Nothing is rendered and the result is always true in this stub; Unity renders the chosen
        /// faces and returns false when rendering to a cubemap fails or is unsupported.
        /// </summary>
        public bool RenderToCubemap(Cubemap cubemap, int faceMask)
        {
            Engine.Print("Camera " + name + " RenderToCubemap [" + cubemap.name + "] " + faceMask);
            return true;
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class GUIElement : Behaviour { }

    public class GUITexture : GUIElement
    {
        public Texture texture;
    }

    public class GUIText : GUIElement
    {
        public Material material = new Material();
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
        public float minEmission, maxEmission;
        public void Emit() { Engine.Print("ParticleEmitter " + name + " Emit"); }
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// The result is always true in this stub, even for a clip name the component does not
        /// have; Unity's Animation.Play returns false when the clip cannot be played.
        /// </summary>
        public bool Play(string clip) { Engine.Print("Animation " + name + " Play " + clip); return true; }
        public void Stop(string clip) { Engine.Print("Animation " + name + " Stop " + clip); }
    }
}
