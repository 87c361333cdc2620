/*
 * Runs a text of commands against the scripts. Run skips blank and '#' lines, splits each line
 * into words, and lets Execute dispatch on the first word; a failing line prints its number and
 * message, and the run goes on. Objects made by name and players made by connect are kept in two
 * dictionaries, so later lines can refer to what earlier lines made. Commands run strictly in
 * order, so an object must exist before a line names it. Parse turns one word into a value of a
 * wanted type, and member paths, RPC and call arguments, and sent messages all go through it.
 * Format renders values for print and call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The example host: it plays the engine's part for the scripts of src/ and no more. It reads one
/// command a line (see README.md), builds objects, adds the real components, sets their fields, sends
/// the engine's messages, feeds input and runs frames; the engine stand-in prints what they do.
/// </summary>
public class Host
{
    /// <summary>
    /// Numbers are read with the invariant culture, so "1.5" means the same on every machine.
    /// </summary>
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// Entries may point at destroyed objects; Named skips those.
    /// </summary>
    readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    /// <summary>
    /// Keyed by the name given to connect; disconnect, spawn, rpc and NetworkPlayer arguments look
    /// players up here.
    /// </summary>
    readonly Dictionary<string, NetworkPlayer> players = new Dictionary<string, NetworkPlayer>();

    public Host()
    {
        // The scripts' assembly, loaded so that classes are found by name.
        typeof(Inputs).Assembly.GetTypes();
        Engine.Reset();
    }

    public void Run(TextReader input)
    {
        string line;
        int number = 0;
        while ((line = input.ReadLine()) != null)
        {
            // Skipped lines are counted too, so the reported number is the line's place in the
            // input.
            number++;
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // Reflection wraps a script's exception in its InnerException, so that message is
            // printed in its place.
            try { Execute(Split(line)); }
            catch (Exception e) { Engine.Print("host: line " + number + ": " + (e.InnerException ?? e).Message); }
        }
    }

    public void Run(string commands) { Run(new StringReader(commands)); }

    // Words split at spaces; "double quotes" keep a word's spaces.
    static List<string> Split(string line)
    {
        List<string> words = new List<string>();
        StringBuilder word = null;
        bool quoted = false;
        foreach (char c in line)
        {
            // The quote starts a word, so "" gives an empty word rather than none.
            if (c == '"') { quoted = !quoted; word = word ?? new StringBuilder(); }
            else if (c == ' ' && !quoted) { if (word != null) words.Add(word.ToString()); word = null; }
            else (word = word ?? new StringBuilder()).Append(c);
        }
        if (word != null) words.Add(word.ToString());
        return words;
    }

    void Execute(List<string> w)
    {
        switch (w[0])
        {
            case "object": MakeObject(w); break;
            case "add":
                {
                    // The members given here are the scene's saved values: set before Awake.
                    Engine.AddComponent(Obj(w[1]), Engine.TypeByName(w[2]), c =>
                    {
                        foreach (string assignment in w.Skip(3))
                        {
                            // Every word after the class must be NAME=VALUE; without '=' the
                            // Substring throws and Run reports the line.
                            int eq = assignment.IndexOf('=');
                            SetPath(c, assignment.Substring(0, eq).Split('.'), 0, assignment.Substring(eq + 1));
                        }
                    });
                    break;
                }
            case "set":
                {
                    string[] path = w[2].Split('.');
                    // Example: set Cam MasterCamera.horizontal.minimumAngle -30 finds the
                    // MasterCamera component and walks from horizontal.
                    SetPath(Component(w[1], path[0]), path, 1, w[3]);
                    break;
                }
            case "send": Send(Obj(w[1]), w[2], w.Count > 3 ? w[3] : null); break;
            case "frame": case "frames": Engine.Frames(w.Count > 1 ? int.Parse(w[1]) : 1); break;
            case "axis": Input.SetAxis(w[1], float.Parse(w[2], Inv)); break;
            case "press": Input.Press(w[1]); break;
            case "release":
                {
                    // A mouse button let go is also the GUI's MouseUp event.
                    Input.Release(w[1]);
                    int button;
                    // Example: release Mouse1 also releases GUI button 1; a name such as MouseX is
                    // not a number, so only Input sees it.
                    if (w[1].StartsWith("Mouse", StringComparison.OrdinalIgnoreCase) && int.TryParse(w[1].Substring(5), out button)) GUI.Release(button);
                    break;
                }
            case "mouse": Input.SetMouse(new Vector3(float.Parse(w[1], Inv), float.Parse(w[2], Inv), 0)); break;
            case "accel": Input.SetAcceleration((Vector3)Parse(typeof(Vector3), w[1])); break;
            case "click": GUI.Click(float.Parse(w[1], Inv), float.Parse(w[2], Inv), w.Count > 3 ? int.Parse(w[3]) : 0); break;
            case "key": GUI.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true), w.Contains("shift")); break;
            case "slider": GUI.Slide(float.Parse(w[1], Inv), float.Parse(w[2], Inv), float.Parse(w[3], Inv)); break;
            case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
            case "platform": Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), w[1], true); break;
            // The default port is 25000, the same as Control.port's default.
            case "server": Network.InitializeServer(32, w.Count > 1 ? int.Parse(w[1]) : 25000, false); break;
            // The address defaults to loopback. Connecting the same name again replaces the stored
            // player.
            case "connect": players[w[1]] = Network.Connect(w.Count > 2 ? w[2] : "127.0.0.1"); break;
            case "disconnect": Network.Disconnect(players[w[1]]); break;
            case "spawn":
                {
                    Object copy = Network.RemoteInstantiate(players[w[1]], Obj(w[2]), w.Count > 3 ? (Vector3)Parse(typeof(Vector3), w[3]) : Vector3.zero, Quaternion.identity);
                    // The as form needs the position word, because as is looked for only at the
                    // fifth word: spawn p1 Ball 0,1,0 as b1.
                    if (w.Count > 5 && w[4] == "as") named[w[5]] = (GameObject)copy;
                    break;
                }
            case "rpc":
                {
                    GameObject g = Obj(w[2]);
                    // Only a method carrying the RPC attribute counts; the first one found across
                    // the object's scripts is used, and its parameter types decide how the words
                    // are read.
                    MethodInfo m = Methods(g, w[3]).FirstOrDefault(x => x.GetCustomAttribute<RPC>() != null);
                    if (m == null) throw new ArgumentException(w[2] + " has no RPC " + w[3]);
                    Network.ReceiveRPC(players[w[1]], g.networkView, w[3], Arguments(m, w.Skip(4)));
                    break;
                }
            case "call":
                {
                    // A public static method of src/, as the game that embeds the scripts calls it.
                    int dot = w[1].LastIndexOf('.');
                    // The class is everything before the last dot, and the first public static
                    // method with that name and as many parameters as there are remaining words is
                    // chosen.
                    MethodInfo m = Engine.TypeByName(w[1].Substring(0, dot)).GetMethods(BindingFlags.Public | BindingFlags.Static)
                        .FirstOrDefault(x => x.Name == w[1].Substring(dot + 1) && x.GetParameters().Length == w.Count - 2);
                    if (m == null) throw new ArgumentException("no public static " + w[1] + " with " + (w.Count - 2) + " arguments");
                    object result = m.Invoke(null, Arguments(m, w.Skip(2)));
                    // A void method prints nothing.
                    if (m.ReturnType != typeof(void)) Engine.Print(w[1] + " = " + Format(result));
                    break;
                }
            case "print": Print(w); break;
            case "objects":
                Engine.Print("objects: " + string.Join(", ", Object.FindObjectsOfType(typeof(Transform)).Select(t => t.name)));
                break;
            default: throw new ArgumentException("unknown command " + w[0]);
        }
    }

    // object NAME [at x,y,z] [rot x,y,z] [scale x,y,z] [tag T] [layer N] [parent P] [inactive] [prefab]
    void MakeObject(List<string> w)
    {
        GameObject g = new GameObject(w[1]);
        // A second object with the same name replaces the entry; the earlier object still exists,
        // and GameObject.Find may still return it.
        named[w[1]] = g;
        // Options are read left to right, and ++i takes the option's value word; a missing value
        // throws out of range.
        for (int i = 2; i < w.Count; i++)
        {
            switch (w[i])
            {
                case "at": g.transform.position = (Vector3)Parse(typeof(Vector3), w[++i]); break;
                case "rot": g.transform.eulerAngles = (Vector3)Parse(typeof(Vector3), w[++i]); break;
                case "scale": g.transform.localScale = (Vector3)Parse(typeof(Vector3), w[++i]); break;
                case "tag": g.tag = w[++i]; break;
                case "layer": g.layer = int.Parse(w[++i]); break;
                case "parent": g.transform.parent = Obj(w[++i]).transform; break;
                case "inactive": g.SetActive(false); break;
                case "prefab": g.isPrefab = true; break;
                default: throw new ArgumentException("unknown object option " + w[i]);
            }
        }
    }

    GameObject Obj(string name)
    {
        GameObject g = Named(name);
        if (g == null) throw new ArgumentException("no object " + name);
        return g;
    }

    // The live object made under this name, or else the live object that has it now.
    GameObject Named(string name)
    {
        GameObject g;
        // A destroyed object tests false, so the name then falls back to GameObject.Find, which
        // may give another object of that name or null.
        return named.TryGetValue(name, out g) && g ? g : GameObject.Find(name);
    }

    Component Component(string obj, string className)
    {
        Component c = Obj(obj).GetComponent(className);
        if (c == null) throw new ArgumentException(obj + " has no " + className);
        return c;
    }

    // The methods of this name on the object's scripts.
    static IEnumerable<MethodInfo> Methods(GameObject g, string name)
    {
        // Public and non-public instance methods of every MonoBehaviour on the object, so all
        // overloads of the name are included.
        return g.GetComponents(typeof(MonoBehaviour))
            .SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(m => m.Name == name);
    }

    // Each word read as the method's parameter in its place takes it.
    object[] Arguments(MethodInfo m, IEnumerable<string> words)
    {
        ParameterInfo[] ps = m.GetParameters();
        // Words pair with parameters by position; fewer words give a shorter array, and more words
        // than parameters throw.
        return words.Select((s, i) => Parse(ps[i].ParameterType, s)).ToArray();
    }

    // The argument is handed over as what the receiving method takes.
    void Send(GameObject g, string message, string arg)
    {
        if (arg == null) { Engine.SendMessage(g, message, null, false); return; }
        // The first one-parameter method of that name decides the type; without one, Guess reads
        // the word.
        Type wanted = Methods(g, message).Where(m => m.GetParameters().Length == 1)
            .Select(m => m.GetParameters()[0].ParameterType).FirstOrDefault();
        // For a Collision, the word names the other object: its collider and this object's
        // rigidbody make the collision, as in send Ball OnCollisionEnter Wall.
        Engine.SendMessage(g, message, wanted == null ? Guess(arg) : wanted == typeof(Collision) ? new Collision(Obj(arg).collider, g.rigidbody) : Parse(wanted, arg), true);
    }

    /// <summary>
    /// The order decides ambiguous words: "3" is an int, "3.5" a float, "true" a bool, then a live
    /// object made under that name, else the string itself.
    /// </summary>
    object Guess(string s)
    {
        int i; float f; bool b;
        if (int.TryParse(s, NumberStyles.Integer, Inv, out i)) return i;
        if (float.TryParse(s, NumberStyles.Float, Inv, out f)) return f;
        if (bool.TryParse(s, out b)) return b;
        GameObject g;
        if (named.TryGetValue(s, out g) && g) return g;
        return s;
    }

    /// <summary>
    /// Comma-separated invariant floats, such as "1,2.5,3".
    /// </summary>
    static float[] Numbers(string s) { return s.Split(',').Select(x => float.Parse(x, Inv)).ToArray(); }

    object Parse(Type t, string s)
    {
        // The word null gives null for any reference type, strings included, so a string field
        // cannot be set to the text null.
        if (s == "null" && !t.IsValueType) return null;
        if (t == typeof(string)) return s;
        if (t == typeof(object)) return Guess(s);
        if (t.IsEnum) return Enum.Parse(t, s, true);
        if (t == typeof(bool)) return bool.Parse(s);
        if (t.IsPrimitive) return Convert.ChangeType(s, t, Inv);
        float[] n;
        if (t == typeof(Vector2)) { n = Numbers(s); return new Vector2(n[0], n[1]); }
        // The z is optional: "1,2" gives (1, 2, 0).
        if (t == typeof(Vector3)) { n = Numbers(s); return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0); }
        if (t == typeof(Vector4)) { n = Numbers(s); return new Vector4(n[0], n[1], n[2], n[3]); }
        // The three numbers are Euler angles in degrees.
        if (t == typeof(Quaternion)) { n = Numbers(s); return Quaternion.Euler(n[0], n[1], n[2]); }
        // Alpha defaults to 1 when only three numbers are given.
        if (t == typeof(Color)) { n = Numbers(s); return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1); }
        if (t == typeof(Rect)) { n = Numbers(s); return new Rect(n[0], n[1], n[2], n[3]); }
        // The word is the integer bit mask, so "-1" sets every layer.
        if (t == typeof(LayerMask)) return (LayerMask)int.Parse(s, Inv);
        if (t == typeof(NetworkPlayer)) return players[s];
        if (t == typeof(GameObject)) return Obj(s);
        if (t == typeof(Transform)) return Obj(s).transform;
        // The component of that type on the named object, or null if it has none.
        if (typeof(Component).IsAssignableFrom(t)) return Obj(s).GetComponent(t);
        if (t == typeof(MovieTexture)) return new WWW(s).Load().movie;
        if (t == typeof(AudioClip)) return new WWW(s).Load().audioClip;
        // A texture word containing "://" is read through WWW; other texture words give a blank
        // picture below.
        if (typeof(Texture).IsAssignableFrom(t) && s.Contains("://")) return new WWW(s).Load().movie;
        if (typeof(Texture).IsAssignableFrom(t))
        {
            // NAME or NAME:WIDTHxHEIGHT, a blank picture.
            string[] parts = s.Split(':');
            // Without a size, 64x64; "Sky:128x128" gives a 128 by 128 picture named Sky.
            int[] size = parts.Length > 1 ? parts[1].Split('x').Select(int.Parse).ToArray() : new[] { 64, 64 };
            // A cubemap is square, so only the first number is used.
            if (t == typeof(Cubemap)) return new Cubemap(size[0], TextureFormat.ARGB32, false) { name = parts[0] };
            return new Texture2D(size[0], size[1]) { name = parts[0] };
        }
        if (t.IsArray)
        {
            Type e = t.GetElementType();
            // "new N": N fresh elements; otherwise the elements separated by '|'.
            object[] items = s.StartsWith("new ") || s == "new"
                ? Enumerable.Range(0, s == "new" ? 0 : int.Parse(s.Substring(4))).Select(_ => e.IsValueType || e == typeof(string) || typeof(Object).IsAssignableFrom(e) ? null : Activator.CreateInstance(e)).ToArray()
                : s.Split('|').Select(x => Parse(e, x)).ToArray();
            Array a = Array.CreateInstance(e, items.Length);
            // Null items are skipped, so value-type slots keep their default instead of failing on
            // SetValue(null).
            for (int i = 0; i < items.Length; i++) if (items[i] != null) a.SetValue(items[i], i);
            return a;
        }
        // Any word gives a fresh default style.
        if (t == typeof(GUIStyle)) return new GUIStyle();
        if (typeof(Object).IsAssignableFrom(t))
        {
            // NAME, or CLASS:NAME for a kind of t, such as ProceduralMaterial:Dirt for a Material.
            string[] parts = s.Split(':');
            Object o = (Object)Activator.CreateInstance(parts.Length > 1 ? Engine.TypeByName(parts[0]) : t);
            o.name = parts[parts.Length - 1];
            return o;
        }
        // Any other class or struct accepts only "new", a default instance.
        if (s == "new") return Activator.CreateInstance(t);
        throw new ArgumentException("can't read " + s + " as " + t.Name);
    }

    // Walks a member path (fields, properties, array indexes) and sets its last member.
    object SetPath(object target, string[] path, int i, string value)
    {
        Type t = MemberType(target, path[i]);
        object v;
        if (i == path.Length - 1) v = Parse(t, value);
        else v = SetPath(Get(target, path[i]) ?? Activator.CreateInstance(t), path, i + 1, value);
        Set(target, path[i], v);
        return target;
    }

    static MemberInfo Member(object target, string name)
    {
        // Fields are tried before properties, and only public ones are found.
        MemberInfo m = (MemberInfo)target.GetType().GetField(name) ?? target.GetType().GetProperty(name);
        if (m == null) throw new ArgumentException(target.GetType().Name + " has no member " + name);
        return m;
    }
    static Type MemberType(object target, string name)
    {
        // For an array, the element type applies whatever the index word is.
        if (target is Array) return target.GetType().GetElementType();
        MemberInfo m = Member(target, name);
        return m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
    }
    static object Get(object target, string name)
    {
        // A word starting with a digit indexes a list or array, as in inputs.2.name.
        if (target is IList && char.IsDigit(name[0])) return ((IList)target)[int.Parse(name)];
        MemberInfo m = Member(target, name);
        return m is FieldInfo ? ((FieldInfo)m).GetValue(target) : ((PropertyInfo)m).GetValue(target);
    }
    static void Set(object target, string name, object value)
    {
        if (target is IList && char.IsDigit(name[0])) { ((IList)target)[int.Parse(name)] = value; return; }
        MemberInfo m = Member(target, name);
        if (m is FieldInfo) ((FieldInfo)m).SetValue(target, value); else ((PropertyInfo)m).SetValue(target, value);
    }

    // print OBJ: its pose; print OBJ CLASS.member...: one value; print CLASS.member: a static value.
    void Print(List<string> w)
    {
        GameObject g = Named(w[1]);
        // The static form applies only to a single dotted word that names no live object and no
        // dictionary entry.
        if (w.Count == 2 && w[1].Contains('.') && g == null && !named.ContainsKey(w[1]))
        {
            // The longest leading part that names a class; then its static field or property.
            string[] p = w[1].Split('.');
            int at = p.Length - 1;
            while (at > 1 && ClassNamed(string.Join(".", p.Take(at))) == null) at--;
            Type type = Engine.TypeByName(string.Join(".", p.Take(at)));
            MemberInfo m = (MemberInfo)type.GetField(p[at]) ?? type.GetProperty(p[at]);
            object v = m is FieldInfo ? ((FieldInfo)m).GetValue(null) : ((PropertyInfo)m).GetValue(null);
            for (int i = at + 1; i < p.Length; i++) v = Get(v, p[i]);
            Engine.Print(w[1] + " = " + Format(v));
            return;
        }
        // The name was made or found once, but no live object has it now.
        if (g == null) { Engine.Print(w[1] + " is gone"); return; }
        if (w.Count == 2)
        {
            Transform t = g.transform;
            Engine.Print(w[1] + " position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale);
            return;
        }
        string[] path = w[2].Split('.');
        // The word GameObject reads the object itself, as in print Ball GameObject.tag.
        object value = path[0] == "GameObject" ? g : g.GetComponent(path[0]);
        if (value == null) { Engine.Print(w[1] + " has no " + path[0]); return; }
        for (int i = 1; i < path.Length; i++) value = Get(value, path[i]);
        Engine.Print(w[1] + " " + w[2] + " = " + Format(value));
    }

    static Type ClassNamed(string name)
    {
        try { return Engine.TypeByName(name); }
        catch (ArgumentException) { return null; }
    }

    static string Format(object v)
    {
        // A destroyed Unity object tests false and prints as null, like a real null.
        if (v == null || (v is Object && !(Object)v)) return "null";
        if (v is Object) return ((Object)v).name;
        // Up to three decimals: 1/3 prints 0.333, and 2 prints 2.
        if (v is float) return ((float)v).ToString("0.###", Inv);
        if (v is string) return "\"" + v + "\"";
        // Strings are handled first, so they are never split into characters; other sequences are
        // formatted item by item.
        if (v is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Format)) + "]";
        return Convert.ToString(v, Inv);
    }
}
