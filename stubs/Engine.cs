// Stand-in for the Unity 4 engine (not the real thing): the one frame loop, the live objects, message
// dispatch by name, coroutines, timers and destroys, and the printed record of outside effects. Its
// public members are the host's side of the engine (example/ and tests/ call them); scripts never do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        internal static readonly List<WWW> downloads = new List<WWW>();
        internal static readonly List<IPlayable> playing = new List<IPlayable>();

        /// <summary>Where every outside effect, GUI draw and log line is printed.</summary>
        public static TextWriter Out = Console.Out;

        public const float Step = 0.02f;

        class Timer { public MonoBehaviour target; public string method; public float due; }

        internal interface IPlayable { bool Advance(float dt); }

        public static void Print(string line) { Out.WriteLine(line); }

        /// <summary>Clears the world: objects, time, input, network, GUI and settings from the environment.</summary>
        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); timers.Clear(); pendingDestroys.Clear(); downloads.Clear(); playing.Clear();
            Time.Reset(); Input.Reset(); Screen.Reset(); Application.Reset(); Network.Reset(); GUI.Reset();
            Physics.gravity = new Vector3(0, -9.81f, 0);
            RenderSettings.Reset();
        }

        public static Type TypeByName(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
                if (t != null) return t;
            }
            throw new ArgumentException("No class named " + name);
        }

        /// <summary>Adds a component; init (the host's) sets its saved values before Awake, as a scene does.</summary>
        public static Component AddComponent(GameObject go, Type type, Action<Component> init)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.GetComponent(rc.m_Type0) == null) AddComponent(go, rc.m_Type0, null);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = go;
            go.components.Add(c);
            if (c is MonoBehaviour) SerializedDefaults(c);
            if (init != null) init(c);
            // Awake and OnEnable run here even when the object is inactive in the hierarchy; Unity
            // does not wake a component on an inactive GameObject until that object is activated.
            Wake(c);
            return c;
        }

        static void Wake(Component c)
        {
            Call(c, "Awake");
            if (!(c is Behaviour) || ((Behaviour)c).enabled) Call(c, "OnEnable");
        }

        // A script's serialized fields are never null: strings are empty, arrays have no elements and
        // settings classes are made.
        static void SerializedDefaults(Component c)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(c) != null || f.IsInitOnly || f.DeclaringType.Assembly == typeof(Engine).Assembly) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(c, "");
                else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.GetCustomAttribute<SerializableAttribute>() != null && t.GetConstructor(Type.EmptyTypes) != null) f.SetValue(c, Activator.CreateInstance(t));
            }
        }

        // ---- finding ----
        internal static bool Live(GameObject g) { return !g.destroyed && !g.transform.root.gameObject.isPrefab && g.activeInHierarchy; }
        internal static GameObject Find(string name)
        {
            foreach (GameObject g in objects) if (Live(g) && g.name == name) return g;
            return null;
        }
        internal static GameObject[] FindAllWithTag(string tag) { return objects.Where(g => Live(g) && g.tag == tag).ToArray(); }
        internal static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject g in objects.ToArray())
                if (Live(g))
                {
                    if (type == typeof(GameObject)) found.Add(g);
                    foreach (Component c in g.components) if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
                }
            return (Object[])ArrayOf(type, found);
        }
        // An array of the asked type, so that a script's "as T[]" works.
        internal static Array ArrayOf<T>(Type type, List<T> items)
        {
            Array result = Array.CreateInstance(type, items.Count);
            for (int i = 0; i < items.Count; i++) result.SetValue(items[i], i);
            return result;
        }
        internal static void Walk(GameObject g, Action<GameObject> act)
        {
            act(g);
            foreach (Transform c in g.transform.children.ToArray()) Walk(c.gameObject, act);
        }

        // ---- copying ----
        internal static Object Clone(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Component)
            {
                Component c = (Component)original;
                GameObject copy = (GameObject)Clone(c.gameObject);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            if (original is Material) return ((Material)original).Copy();
            if (!(original is GameObject))
            {
                Object o = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                o.name = original.name;
                return o;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree((GameObject)original, map, null);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            root.name = original.name + "(Clone)";
            root.transform.localPosition = ((GameObject)original).transform.position;
            root.transform.localRotation = ((GameObject)original).transform.rotation;
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
                if (pair.Value is Component && !(pair.Value is Transform)) Wake((Component)pair.Value);
            return root;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, Transform parent)
        {
            GameObject g = new GameObject(src.name);
            g.tag = src.tag; g.layer = src.layer; g.activeSelf = src.activeSelf;
            map[src] = g; map[src.transform] = g.transform;
            g.transform.parent = parent;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = g;
                g.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children) CopyTree(child.gameObject, map, g.transform);
            return g;
        }

        // Copies what the engine would serialize: a script's public fields, an engine component's whole
        // state. References into the copied tree point at the copies.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool script = from is MonoBehaviour;
                    if (t == typeof(MonoBehaviour)) continue;
                    // For a script, only public fields are copied, so a private field marked
                    // SerializeField keeps its default in the clone; Unity's Instantiate copies
                    // such fields too.
                    if (script && !f.IsPublic) continue;
                    if (f.GetCustomAttribute<NonSerializedAttribute>() != null || f.IsInitOnly) continue;
                    object v = f.GetValue(from);
                    Object mapped;
                    if (v is Object && map.TryGetValue((Object)v, out mapped)) v = mapped;
                    f.SetValue(to, v);
                }
            if (from is Behaviour) ((Behaviour)to).isEnabled = ((Behaviour)from).isEnabled;
        }

        // ---- destroying ----
        internal static void Destroy(Object obj, float delay)
        {
            if (ReferenceEquals(obj, null)) return;
            pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }
        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            if (obj is GameObject)
            {
                GameObject g = (GameObject)obj;
                foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
                // Every script gets OnDisable here, whether or not it was enabled and its object
                // active; Unity sends OnDisable only to a script that is enabled on an active
                // object, and OnDestroy only where Awake has run.
                foreach (Component c in g.components.ToArray()) { Call(c, "OnDisable"); Call(c, "OnDestroy"); c.destroyed = true; }
                g.destroyed = true;
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (obj is Component)
            {
                Component c = (Component)obj;
                Call(c, "OnDisable"); Call(c, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
            coroutines.RemoveAll(r => r.owner != null && (r.owner.destroyed || r.owner.gameObject.destroyed));
            timers.RemoveAll(r => r.target.destroyed);
        }

        // ---- messages ----
        static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();
        static MethodInfo[] Methods(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo[] found;
            if (methodCache.TryGetValue(key, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition() || SameSignature(o, m))) list.Add(m);
            return methodCache[key] = list.ToArray();
        }
        static bool SameSignature(MethodInfo a, MethodInfo b)
        {
            return a.GetParameters().Select(p => p.ParameterType).SequenceEqual(b.GetParameters().Select(p => p.ParameterType));
        }
        internal static MethodInfo Method(Type type, string name, int arity)
        {
            return Methods(type, name).FirstOrDefault(m => m.GetParameters().Length == arity);
        }

        // The method a message of this name reaches: one that takes the argument as it is, or none.
        static MethodInfo Receiver(Component c, string name, object value, bool hasValue)
        {
            foreach (MethodInfo m in Methods(c.GetType(), name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) return m;
                if (ps.Length == 1 && hasValue && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) return m;
            }
            return null;
        }

        static bool Deliver(Component c, string name, object value, bool hasValue)
        {
            if (!(c is MonoBehaviour) || c.destroyed) return false;
            MethodInfo m = Receiver(c, name, value, hasValue);
            if (m == null) return false;
            Invoke(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }

        internal static void Invoke(Component c, MethodInfo m, object[] args)
        {
            try
            {
                object result = m.Invoke(c, args);
                if (result is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        public static void LogException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Print(e.GetType().Name + ": " + e.Message);
        }

        internal static void Send(GameObject g, string name, object value, bool hasValue, bool require)
        {
            bool any = false;
            foreach (Component c in g.components.ToArray()) any |= Deliver(c, name, value, hasValue);
            if (!any && require) Debug.LogError("SendMessage " + name + " has no receiver!");
        }
        internal static void Broadcast(GameObject g, string name, object value, bool hasValue, bool require)
        {
            bool any = false;
            Walk(g, o => { foreach (Component c in o.components.ToArray()) any |= Deliver(c, name, value, hasValue); });
            if (!any && require) Debug.LogError("BroadcastMessage " + name + " has no receiver!");
        }
        internal static void Upwards(GameObject g, string name, object value, bool require)
        {
            bool any = false;
            for (Transform t = g.transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components.ToArray()) any |= Deliver(c, name, value, true);
            if (!any && require) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        /// <summary>The engine's own call of an event method (Update, OnGUI, ...) with no argument.</summary>
        internal static void Call(Component c, string name)
        {
            if (!(c is MonoBehaviour) || c.destroyed) return;
            MethodInfo m = Method(c.GetType(), name, 0);
            if (m != null) Invoke(c, m, null);
        }

        /// <summary>Sends a message as the engine does its own events (to one object, with or without an
        /// argument; no receiver is no error).</summary>
        public static void SendMessage(GameObject g, string name, object value, bool hasValue)
        {
            Send(g, name, value, hasValue, false);
        }

        /// <summary>Sends a message to every live object, as the engine does for network events.</summary>
        public static void SendToAll(string name, object value, bool hasValue)
        {
            foreach (GameObject g in objects.ToArray())
                if (Live(g)) foreach (Component c in g.components.ToArray()) Deliver(c, name, value, hasValue);
        }

        // ---- coroutines and timers ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { routine = routine, owner = owner };
            Advance(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }
        static void Advance(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; return; }
            }
            catch (Exception e) { co.done = true; LogException(e); return; }
            object y = co.routine.Current;
            co.waitFor = y as WWW;
            co.waitCoroutine = y as Coroutine;
            co.waitUntil = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : 0;
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            timers.Add(new Timer { target = target, method = method, due = Time.time + delay });
        }

        // ---- the frame ----
        // The enabled scripts of the live objects.
        static IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (GameObject g in objects.ToArray())
                if (Live(g)) foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour && !c.destroyed && ((Behaviour)c).enabled) yield return (MonoBehaviour)c;
        }

        /// <summary>Runs one frame: Start, FixedUpdate and physics, Update, coroutines, Invoke timers,
        /// LateUpdate, OnGUI, then the pending destroys.</summary>
        public static void Frame()
        {
            foreach (MonoBehaviour m in Scripts()) if (!m.started) { m.started = true; Call(m, "Start"); }
            // FixedUpdate and the physics step run exactly once per frame here; Unity runs them
            // zero or more times per frame, as the fixed timestep requires.
            foreach (MonoBehaviour m in Scripts()) if (m.started) Call(m, "FixedUpdate");
            Physics.Step();
            foreach (MonoBehaviour m in Scripts()) if (m.started) Call(m, "Update");
            foreach (WWW w in downloads.ToArray()) w.Advance();
            // A coroutine started during this frame's Start or Update is already in the list, so
            // one that yielded null resumes later in the same frame; in Unity it resumes only on
            // the next frame.
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.waitFor != null && !co.waitFor.isDone) continue;
                if (co.waitCoroutine != null && !co.waitCoroutine.done) continue;
                if (co.waitUntil > Time.time) continue;
                Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Timer t in timers.ToArray())
            {
                if (t.due > Time.time) continue;
                timers.Remove(t);
                if (!t.target.destroyed) Call(t.target, t.method);
            }
            foreach (MonoBehaviour m in Scripts()) if (m.started) Call(m, "LateUpdate");
            GUI.Passes(Scripts().Where(m => m.started && Method(m.GetType(), "OnGUI", 0) != null).ToArray());
            playing.RemoveAll(p => !p.Advance(Step));
            foreach (KeyValuePair<Object, float> d in pendingDestroys.ToArray())
                if (d.Value <= Time.time) { pendingDestroys.Remove(d); DestroyNow(d.Key); }
            Time.Advance();
            Input.EndFrame();
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
    }
}
