// Play, the host program: plays one script as the engine's editor plays a level (a Main Camera, the played
// object with its references wired and its inspector values set), runs frames feeding the input asked for
// and prints what happened. See README, "Play".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>Bad input on the command line: one line on stderr and exit code 2.</summary>
internal sealed class BadInput : Exception
{
    public BadInput(string message) : base(message) { }
}

internal static class Program
{
    private const BindingFlags Instance = BindingFlags.Public | BindingFlags.Instance;
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    private static readonly Assembly Scripts = Assembly.Load("Scripts");

    /// <summary>The objects Play made, in order, and whether each joins the scene (the others are assets).</summary>
    private static readonly List<(GameObject go, bool scene)> made = new List<(GameObject, bool)>();

    /// <summary>Script fields set to none: the wiring leaves them empty.</summary>
    private static readonly HashSet<(MonoBehaviour, FieldInfo)> none = new HashSet<(MonoBehaviour, FieldInfo)>();

    private static GameObject played;
    private static MonoBehaviour script;
    private static bool awake;

    public static int Main(string[] args)
    {
        try
        {
            Play(args);
            return 0;
        }
        catch (BadInput e)
        {
            Console.Error.WriteLine("play: " + e.Message);
            return 2;
        }
    }

    private static void Play(string[] args)
    {
        if (args.Length == 0 || args[0].StartsWith("-")) throw new BadInput("usage: play SCRIPT [SETTING...] [OPTION...]");
        Type type = ScriptType(args[0]) ?? throw new BadInput("unknown script '" + args[0] + "'");
        Engine.Reset();
        GameObject camera = Engine.Asset("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 1, -10);
        made.Add((camera, true));
        played = Body(args[0], true);
        script = (MonoBehaviour)played.AddComponent(type);
        var scripts = new List<MonoBehaviour> { script };

        // Options first; the settings after them, in their order (frame 0: at once).
        int frames = 250, seed = 1;
        bool pointer = false;
        Vector3? mouseAt = null;
        var axes = new List<(string name, float value)>();
        var holds = new List<(string name, int from, int to)>();
        var settings = new List<(int frame, string text)>();
        var timed = new List<(int frame, Action act)>();
        var sends = new List<(int frame, Action act)>();
        for (int i = 1; i < args.Length; i++)
        {
            string a = args[i];
            if (!a.StartsWith("--"))
            {
                settings.Add((0, a));
                continue;
            }
            string Arg() => ++i < args.Length ? args[i] : throw new BadInput(a + " needs a value");
            switch (a)
            {
                case "--frames": frames = Int(Arg()); break;
                case "--seed": seed = Int(Arg()); break;
                case "--with":
                    foreach (string t in Arg().Split(','))
                        if (played.AddComponent(ComponentType(t)) is MonoBehaviour mb) scripts.Add(mb);
                    break;
                case "--add": scripts.AddRange(AddObject(Arg())); break;
                case "--key":
                case "--button":
                    string[] kt = Arg().Split('@');
                    if (kt.Length > 2 || kt[0] == "") throw new BadInput("malformed " + a + " '" + args[i] + "'");
                    holds.Add(kt.Length == 1 ? (kt[0], 1, int.MaxValue) : Span(kt[0], kt[1]));
                    break;
                case "--axis":
                    string[] kv = Arg().Split('=');
                    if (kv.Length != 2) throw new BadInput("malformed --axis '" + args[i] + "'");
                    axes.Add((kv[0], Float(kv[1])));
                    break;
                case "--mouse": pointer = true; break;
                case "--mouse-at":
                    string[] xy = Arg().Split(',');
                    if (xy.Length != 2) throw new BadInput("malformed --mouse-at '" + args[i] + "'");
                    mouseAt = new Vector3(Float(xy[0]), Float(xy[1]), 0);
                    break;
                case "--press":
                    holds.Add(Span("mouse 0", Arg()));
                    pointer = true;
                    break;
                case "--send": sends.Add(Send(Arg())); break;
                case "--at":
                    int at = Frame(Float(Arg()));
                    settings.Add((at, Arg()));
                    break;
                default: throw new BadInput("unknown option '" + a + "'");
            }
        }
        foreach (var (frame, text) in settings)
        {
            Action act = Setting(text);
            if (frame == 0) act(); else timed.Add((frame, act));
        }
        timed.AddRange(sends);
        foreach (MonoBehaviour s in scripts) Wire(s);

        // Wake: the camera, the played object (with the parents it has), then the others in order; then the frames.
        Dictionary<FieldInfo, string> before = Statics();
        UnityEngine.Random.seed = seed;
        Transform root = played.transform;
        while (root.parent != null) root = root.parent;
        Engine.Add(camera);
        Engine.Add(root.gameObject);
        foreach (var m in made.Where(m => m.scene).ToList()) Engine.Add(m.go);
        awake = true;
        if (pointer) Input.pointerObject = played;
        if (mouseAt != null) Input.mousePosition = mouseAt.Value;
        foreach (var (name, value) in axes) Input.SetAxis(name, value);
        for (int k = 1; k <= frames && !Engine.Ended; k++)
        {
            foreach (string name in holds.Select(h => h.name).Distinct())
                Input.Hold(name, holds.Any(h => h.name == name && h.from <= k && k < h.to));
            foreach (var t in timed.Where(t => t.frame == k)) t.act();
            Engine.Step();
        }
        Report(before);
    }

    /// <summary>An object made like the played one: a Renderer, a Collider and a Rigidbody whose gravity is off.</summary>
    private static GameObject Body(string name, bool scene)
    {
        GameObject go = Engine.Asset(name);
        go.AddComponent<Renderer>();
        go.AddComponent<Collider>();
        go.AddComponent<Rigidbody>().useGravity = false;
        made.Add((go, scene));
        return go;
    }

    /// <summary>--add NAME[#TAG][@X,Y,Z][*SX,SY,SZ]: another scene object; gives the script put on it, if any.</summary>
    private static IEnumerable<MonoBehaviour> AddObject(string spec)
    {
        Match m = Regex.Match(spec, @"^([^#@*]+)(?:#([^@*]+))?(?:@([^*]+))?(?:\*(.+))?$");
        if (!m.Success) throw new BadInput("malformed --add '" + spec + "'");
        GameObject go = Body(m.Groups[1].Value, true);
        if (m.Groups[2].Success) go.tag = m.Groups[2].Value;
        if (m.Groups[3].Success) go.transform.position = Vec(m.Groups[3].Value);
        if (m.Groups[4].Success) go.transform.localScale = Vec(m.Groups[4].Value);
        Type t = ScriptType(m.Groups[1].Value);
        return t == null ? new MonoBehaviour[0] : new[] { (MonoBehaviour)go.AddComponent(t) };
    }

    /// <summary>--send METHOD[=VALUE][@T]: a message to the played object, a number as a float, else text.</summary>
    private static (int, Action) Send(string spec)
    {
        float time = 1;
        int at = spec.LastIndexOf('@');
        if (at > 0 && double.TryParse(spec.Substring(at + 1), NumberStyles.Float, Inv, out double t))
        {
            time = (float)t;
            spec = spec.Substring(0, at);
        }
        int eq = spec.IndexOf('=');
        string method = eq < 0 ? spec : spec.Substring(0, eq);
        if (method == "") throw new BadInput("malformed --send '" + spec + "'");
        object value = eq < 0 ? null : double.TryParse(spec.Substring(eq + 1), NumberStyles.Float, Inv, out double d) ? (float)d : spec.Substring(eq + 1);
        return (Frame(time), () => played.SendMessage(method, value));
    }

    /// <summary>The first frame at or after a time in seconds (frame k is at k × 0.02 s).</summary>
    private static int Frame(float seconds) { return Math.Max(1, (int)Math.Round(seconds * 50.0, MidpointRounding.AwayFromZero)); }

    /// <summary>A hold over "A-B" seconds: frames from (inclusive) to (exclusive), at least one.</summary>
    private static (string, int, int) Span(string name, string range)
    {
        string[] ab = range.Split('-');
        if (ab.Length != 2) throw new BadInput("malformed time range '" + range + "'");
        int from = Frame(Float(ab[0]));
        return (name, from, Math.Max(from + 1, (int)Math.Round(Float(ab[1]) * 50.0, MidpointRounding.AwayFromZero)));
    }

    /// <summary>Resolves a setting now; the action it gives applies it.</summary>
    private static Action Setting(string text)
    {
        int eq = text.IndexOf('=');
        if (eq <= 0) throw new BadInput("malformed setting '" + text + "'");
        string name = text.Substring(0, eq), value = text.Substring(eq + 1);
        var unknown = new BadInput("unknown setting '" + text + "'");
        int dot = name.IndexOf('.');
        if (dot < 0) return Member(script, name, value, true) ?? throw unknown;
        string left = name.Substring(0, dot), right = name.Substring(dot + 1);
        FieldInfo st = Named(Scripts, left)?.GetField(right, BindingFlags.Public | BindingFlags.Static);
        if (st != null && !st.IsLiteral)
        {
            object v = Plain(st.FieldType, value);
            return () => st.SetValue(null, v);
        }
        FieldInfo rf = RefField(left) ?? throw unknown;
        Object r = (Object)rf.GetValue(script) ?? Wire(script, rf);
        Component c = r as Component ?? (r as GameObject)?.transform ?? throw new BadInput("'" + left + "' is no object");
        return Member(c, right, value, false) ?? throw unknown;
    }

    /// <summary>A public field of a script; else an object key; else (not for the played script) a public field or
    /// property of the component or of another on its object. Null when there is none of that name.</summary>
    private static Action Member(Component target, string name, string value, bool playedScript)
    {
        FieldInfo f = target is MonoBehaviour ? Field(target.GetType(), name) : null;
        if (f != null) return FieldSet(target, f, value);
        Action key = Key(target.gameObject, name, value);
        if (key != null || playedScript) return key;
        foreach (Component c in new[] { target }.Concat(target.gameObject.GetComponents(typeof(Component))))
        {
            if ((f = Field(c.GetType(), name)) != null) return FieldSet(c, f, value);
            PropertyInfo p = c.GetType().GetProperties(Instance).FirstOrDefault(x => x.Name == name && x.CanWrite && x.GetIndexParameters().Length == 0);
            if (p != null) return Assign(p.PropertyType, value, p.GetValue(c), name, v => p.SetValue(c, v));
        }
        return null;
    }

    private static FieldInfo Field(Type type, string name) { return type.GetFields(Instance).FirstOrDefault(f => f.Name == name); }

    private static Action FieldSet(object owner, FieldInfo f, string value)
    {
        if (value == "none" && owner is MonoBehaviour mb) none.Add((mb, f));
        return Assign(f.FieldType, value, f.GetValue(owner), f.Name, v => f.SetValue(owner, v));
    }

    /// <summary>The played object's keys (position, rotation, scale, velocity, gravity, kinematic, trigger, tag,
    /// layer, parent) on an object; null for another name.</summary>
    private static Action Key(GameObject go, string key, string value)
    {
        switch (key)
        {
            case "position": { Vector3 v = Vec(value); return () => go.transform.position = v; }
            case "rotation": { Quaternion q = Quaternion.Euler(Vec(value)); return () => go.transform.rotation = q; }
            case "scale": { Vector3 v = Vec(value); return () => go.transform.localScale = v; }
            case "velocity": { Vector3 v = Vec(value); Rigidbody rb = Need<Rigidbody>(go); return () => rb.velocity = v; }
            case "gravity": { bool b = Bool(value); Rigidbody rb = Need<Rigidbody>(go); return () => rb.useGravity = b; }
            case "kinematic": { bool b = Bool(value); Rigidbody rb = Need<Rigidbody>(go); return () => rb.isKinematic = b; }
            case "trigger": { bool b = Bool(value); Collider c = Need<Collider>(go); return () => c.isTrigger = b; }
            case "tag": return () => go.tag = value;
            case "layer": { int n = Int(value); return () => go.layer = n; }
            case "parent":
                GameObject p = made.FirstOrDefault(m => m.scene && m.go.name == value).go;
                if (p == null) made.Add((p = Engine.Asset(value), true));
                return () =>
                {
                    if (awake && !Engine.Scene.Contains(p)) Engine.Add(p);
                    go.transform.parent = p.transform;
                };
        }
        return null;
    }

    private static T Need<T>(GameObject go) where T : Component
    {
        return go.GetComponent<T>() ?? throw new BadInput(go.name + " has no " + typeof(T).Name);
    }

    /// <summary>Resolves what text sets a member of the given type to (current: its value now; name: the name of an
    /// asset made for it) into an action that hands the value to set.</summary>
    private static Action Assign(Type type, string text, object current, string name, Action<object> set)
    {
        object v;
        if (!IsRef(type)) v = Plain(type, text);
        else if (text == "none") v = type.IsArray ? System.Array.CreateInstance(type.GetElementType(), 0) : null;
        else if (RefField(text) is FieldInfo other) v = Fit((Object)other.GetValue(script) ?? Wire(script, other), type, name);
        else if (type.IsArray)
        {
            var arr = System.Array.CreateInstance(type.GetElementType(), Int(text));
            for (int i = 0; i < arr.Length; i++) arr.SetValue(New(name + "[" + i + "]", type.GetElementType()), i);
            v = arr;
        }
        else
        {
            if (!type.IsAssignableFrom(typeof(GameObject)) && !typeof(Component).IsAssignableFrom(type))
                throw new BadInput("'" + text + "' is no value for " + name);
            GameObject go = (current as Component)?.gameObject ?? current as GameObject ?? Body(name, false);
            if (text.Contains(','))
            {
                Vector3 p = Vec(text);
                v = Fit(go, type, name);
                return () => { go.transform.position = p; set(v); };
            }
            Type ct = ComponentType(text);
            Component c = go.GetComponent(ct) ?? go.AddComponent(ct);
            v = type.IsInstanceOfType(c) ? c : Fit(go, type, name);
        }
        return () => set(v);
    }

    /// <summary>Fills the script's empty reference fields with assets of their own and its null arrays with empty ones.</summary>
    private static void Wire(MonoBehaviour s)
    {
        foreach (FieldInfo f in s.GetType().GetFields(Instance))
        {
            if (f.GetValue(s) != null || none.Contains((s, f))) continue;
            if (f.FieldType.IsArray) f.SetValue(s, System.Array.CreateInstance(f.FieldType.GetElementType(), 0));
            else if (IsRef(f.FieldType)) Wire(s, f);
        }
    }

    private static Object Wire(MonoBehaviour s, FieldInfo f)
    {
        if (f.FieldType.IsArray) throw new BadInput("'" + f.Name + "' is an array");
        Object o = New(f.Name, f.FieldType);
        f.SetValue(s, o);
        return o;
    }

    /// <summary>An asset for a reference of the given type: a texture, a material, or an object made like the played
    /// one carrying the component the type needs.</summary>
    private static Object New(string name, Type type)
    {
        if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D(0, 0) { name = name };
        if (type == typeof(Material)) return new Material { name = name };
        return Fit(Body(name, false), type, name);
    }

    /// <summary>The object o as a value of the given type: itself, its GameObject or its component of that type (added if missing).</summary>
    private static Object Fit(Object o, Type type, string name)
    {
        if (type.IsInstanceOfType(o)) return o;
        GameObject g = o as GameObject ?? (o as Component)?.gameObject;
        if (g == null || !typeof(Component).IsAssignableFrom(type)) throw new BadInput("'" + name + "' can't hold " + o.name);
        return g.GetComponent(type) ?? g.AddComponent(type);
    }

    private static bool IsRef(Type t) { return typeof(Object).IsAssignableFrom(t) || t.IsArray && IsRef(t.GetElementType()); }

    /// <summary>A reference field (not an array) of the played script.</summary>
    private static FieldInfo RefField(string name)
    {
        FieldInfo f = Field(script.GetType(), name);
        return f != null && typeof(Object).IsAssignableFrom(f.FieldType) ? f : null;
    }

    /// <summary>A class of the assembly by its name (no nested ones), or null.</summary>
    private static Type Named(Assembly a, string name) { return a.GetTypes().FirstOrDefault(t => t.Name == name && !t.IsNested); }

    private static Type ScriptType(string name)
    {
        Type t = Named(Scripts, name);
        return t != null && t.IsSubclassOf(typeof(MonoBehaviour)) ? t : null;
    }

    private static Type ComponentType(string name)
    {
        Type t = ScriptType(name) ?? Named(typeof(Component).Assembly, name);
        return t != null && t.IsSubclassOf(typeof(Component)) && !t.IsAbstract ? t : throw new BadInput("unknown script or component '" + name + "'");
    }

    /// <summary>A plain value: number, true/false, text, x,y,z; a number given to an object field is a float.</summary>
    private static object Plain(Type type, string text)
    {
        try
        {
            if (type == typeof(object)) return double.TryParse(text, NumberStyles.Float, Inv, out double d) ? (object)(float)d : text;
            if (type == typeof(Vector3)) return Vec(text);
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (typeof(IConvertible).IsAssignableFrom(type)) return Convert.ChangeType(text, type, Inv);
        }
        catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException) { }
        throw new BadInput("'" + text + "' is no " + type.Name);
    }

    private static float Float(string text) { return (float)Plain(typeof(float), text); }
    private static int Int(string text) { return (int)Plain(typeof(int), text); }
    private static bool Bool(string text) { return (bool)Plain(typeof(bool), text); }

    private static Vector3 Vec(string text)
    {
        string[] p = text.Split(',');
        if (p.Length != 3) throw new BadInput("'" + text + "' is no x,y,z");
        return new Vector3(Float(p[0]), Float(p[1]), Float(p[2]));
    }

    /// <summary>Each public static field of the script classes, shown.</summary>
    private static Dictionary<FieldInfo, string> Statics()
    {
        var d = new Dictionary<FieldInfo, string>();
        foreach (Type t in Scripts.GetTypes().Where(t => !t.IsDefined(typeof(CompilerGeneratedAttribute))))
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral) d[f] = Show(f.GetValue(null), true);
        return d;
    }

    /// <summary>The time and frames; the objects Play made; the statics that changed; the scene; the GUI drawn.</summary>
    private static void Report(Dictionary<FieldInfo, string> before)
    {
        Console.WriteLine("-- time " + Time.time.ToString("0.00", Inv) + ", " + Engine.Frame + " frames");
        if (Screen.lockCursor) Console.WriteLine("Screen.lockCursor true");
        foreach (var (go, scene) in made)
        {
            if (go == null)
            {
                Console.WriteLine(go.name + " (destroyed)");
                continue;
            }
            Transform t = go.transform;
            Console.WriteLine(go.name + (Engine.Scene.Contains(go) ? "" : " [asset]") + " position " + t.position + " rotation " + t.eulerAngles
                + " scale " + t.localScale + (t.parent == null ? "" : " parent " + t.parent.name)
                + (t.childCount == 0 ? "" : " children " + Names(t.Cast<Transform>().Select(c => c.gameObject))) + (go.tag == "Untagged" ? "" : " tag " + go.tag));
            foreach (Component c in go.GetComponents(typeof(Component)).Where(c => !(c is Transform)))
                Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", Members(c)));
        }
        Console.WriteLine("statics changed:");
        foreach (var (f, was) in before)
        {
            string now = Show(f.GetValue(null), true);
            if (now != was) Console.WriteLine("  " + f.DeclaringType.Name + "." + f.Name + " " + was + " -> " + now);
        }
        Console.WriteLine("scene (" + Engine.Scene.Count + "): " + Names(Engine.Scene));
        Console.WriteLine("gui:");
        foreach (GUI.Control c in GUI.drawn) Console.WriteLine("  " + c);
    }

    /// <summary>Objects by name, with a count where there are more of a name.</summary>
    private static string Names(IEnumerable<GameObject> objects)
    {
        return string.Join(", ", objects.GroupBy(g => g.name).Select(g => g.Count() == 1 ? g.Key : g.Key + " x" + g.Count()));
    }

    /// <summary>A component's public fields and properties, below Component, as "name value".</summary>
    private static IEnumerable<string> Members(Component c)
    {
        static bool Own(Type t) { return t.IsSubclassOf(typeof(Component)); }
        foreach (FieldInfo f in c.GetType().GetFields(Instance).Where(f => Own(f.DeclaringType)))
            yield return f.Name + " " + Show(f.GetValue(c), false);
        foreach (PropertyInfo p in c.GetType().GetProperties(Instance).Where(p => Own(p.DeclaringType) && p.CanRead && p.GetIndexParameters().Length == 0))
        {
            string v;
            try { v = Show(p.GetValue(c), false); }
            catch (TargetInvocationException e) { v = "(" + e.InnerException.GetType().Name + ")"; }
            yield return p.Name + " " + v;
        }
    }

    /// <summary>A value for the output; full shows an array's first ten elements, else its type and length.</summary>
    private static string Show(object v, bool full)
    {
        IList items = v as IList ?? (v is UnityScript.Lang.Array ua ? ua.Cast<object>().ToList() : null);
        if (items != null)
        {
            string head = (v is System.Array a ? a.GetType().GetElementType().Name : "Array") + "[" + items.Count + "]";
            return !full ? head : head + " {" + string.Join(", ", items.Cast<object>().Take(10).Select(x => Show(x, false))) + (items.Count > 10 ? ", ...}" : "}");
        }
        switch (v)
        {
            case null: return "null";
            case Object o: return o == null ? "(destroyed)" : (o.name == "" ? "" : o.name + " ") + "(" + o.GetType().Name + (o is Material m ? " " + m.color : "") + ")";
            case string s: return "\"" + s + "\"";
            case IFormattable f when v.GetType().IsPrimitive: return f.ToString(null, Inv);
        }
        Type t = v.GetType();
        if (t.IsValueType && v.ToString() == t.FullName)
            return "{" + string.Join(", ", t.GetFields(Instance).Select(f => f.Name + " " + Show(f.GetValue(v), false))) + "}";
        return v.ToString();
    }
}
