// Replacement for the iTween tweening library, written from its callers: MoveTo, ScaleTo, RotateTo,
// ValueTo (onupdate sent by name each frame), ScaleFrom, PunchScale, ShakePosition, Stop, Hash.
// Keys: x, y, z, position, scale, time, speed, delay, easetype/easeType (a name or the enum),
// isLocal, from, to, onupdate. A tween runs on its object as a component over the engine's time,
// reaches its exact end value on its last frame, and a new tween of the same kind on the same
// object replaces the running one when it begins (after its delay), as iTween does.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
        easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
        easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBack, easeOutBack, easeInOutBack, punch
    }

    string kind;
    Hashtable args;
    float duration = 1, delay, elapsed;
    EaseType ease = EaseType.easeOutExpo;
    bool local, began, finished;
    Vector3 from, to;
    float fromValue, toValue;
    string onupdate;

    public static Hashtable Hash(params object[] a)
    {
        var h = new Hashtable();
        // A trailing key without a value is dropped here, whereas iTween's Hash logs an error and
        // returns null when given an odd count.
        for (int i = 0; i + 1 < a.Length; i += 2) h[((string)a[i]).ToLowerInvariant()] = a[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, "value", args);
    public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, "scalefrom", args);
    public static void PunchScale(GameObject target, Hashtable args) => Launch(target, "punchscale", args);
    public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, "shake", args);

    /// <summary>Stops every tween on the object, or those of one kind ("value", "move", "scale"…).</summary>
    public static void Stop(GameObject target) => Stop(target, null);
    public static void Stop(GameObject target, string type)
    {
        if (target == null) return;
        foreach (var t in target.GetComponents<iTween>())
            if (type == null || t.kind.StartsWith(type.ToLowerInvariant()) || (type.ToLowerInvariant() == "scale" && t.kind == "punchscale"))
            {
                t.finished = true;
                DestroyImmediate(t);
            }
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        if (target == null) return;
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        if (args.Contains("time")) t.duration = F(args["time"]);
        if (args.Contains("delay")) t.delay = F(args["delay"]);
        if (args.Contains("islocal")) t.local = (bool)args["islocal"];
        if (args.Contains("easetype")) t.ease = ParseEase(args["easetype"]);
        else if (kind == "punchscale" || kind == "shake") t.ease = EaseType.linear;
        // Only this object gets the onupdate message here: an onupdatetarget key is ignored, which
        // iTween honours.
        t.onupdate = args["onupdate"] as string;
    }

    static float F(object o) => Convert.ToSingle(o);

    static EaseType ParseEase(object o)
    {
        if (o is EaseType e) return e;
        var s = o.ToString();
        foreach (EaseType v in Enum.GetValues(typeof(EaseType)))
            if (string.Equals(v.ToString(), s, StringComparison.OrdinalIgnoreCase) || string.Equals(v.ToString(), "ease" + s, StringComparison.OrdinalIgnoreCase))
                return v;
        Debug.LogWarning("iTween: Unsupported easeType supplied! Default will be used.");
        return EaseType.easeOutExpo;
    }

    Vector3 Current
    {
        get
        {
            switch (kind)
            {
                case "move": case "shake": return local ? transform.localPosition : transform.position;
                case "rotate": return local ? transform.localEulerAngles : transform.eulerAngles;
                default: return transform.localScale;
            }
        }
        set
        {
            switch (kind)
            {
                case "move": case "shake": if (local) transform.localPosition = value; else transform.position = value; break;
                case "rotate": if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; break;
                default: transform.localScale = value; break;
            }
        }
    }

    Vector3 Target(Vector3 start, string whole)
    {
        var v = args.Contains(whole) ? (Vector3)args[whole] : start;
        if (args.Contains("x")) v.x = F(args["x"]);
        if (args.Contains("y")) v.y = F(args["y"]);
        if (args.Contains("z")) v.z = F(args["z"]);
        return v;
    }

    void Begin()
    {
        began = true;
        foreach (var old in GetComponents<iTween>())
            if (old != this && old.kind == kind && old.began) { old.finished = true; DestroyImmediate(old); }
        if (kind == "value") { fromValue = F(args["from"]); toValue = F(args["to"]); return; }
        var now = Current;
        switch (kind)
        {
            case "move": from = now; to = Target(now, "position"); break;
            case "scale": from = now; to = Target(now, "scale"); break;
            // The object jumps to the from scale only when the tween begins, after its delay,
            // whereas iTween's ScaleFrom sets that scale at the call itself.
            case "scalefrom": to = now; from = Target(now, "scale"); break;
            case "rotate":
                from = now; to = Target(now, "rotation");
                for (int i = 0; i < 3; i++) to[i] = from[i] + Mathf.Repeat(to[i] - from[i] + 180, 360) - 180;
                break;
            case "punchscale": case "shake": from = to = now; break;
        }
        if (args.Contains("speed") && kind != "value")
            duration = Vector3.Distance(from, to) / F(args["speed"]);
    }

    void Update()
    {
        if (finished) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay - 1e-5f) return;
        if (!began) Begin();
        float p = duration <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / duration);
        if (p > 1 - 1e-4f) p = 1;
        Apply(p);
        if (p >= 1)
        {
            finished = true;
            Destroy(this);
        }
    }

    void Apply(float p)
    {
        float e = Ease(ease, p);
        switch (kind)
        {
            case "value":
                float v = p >= 1 ? toValue : fromValue + (toValue - fromValue) * e;
                if (onupdate != null) gameObject.SendMessage(onupdate, v, SendMessageOptions.DontRequireReceiver);
                return;
            case "punchscale":
                var amount = Target(Vector3.zero, "amount");
                Current = p >= 1 ? from : from + amount * (Mathf.Sin(p * Mathf.PI * 3) * (1 - p));
                return;
            case "shake":
                var range = Target(Vector3.zero, "amount");
                Current = p >= 1 ? from : from + Vector3.Scale(range, new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * (1 - p);
                return;
            default:
                Current = p >= 1 ? to : from + (to - from) * e;
                return;
        }
    }

    /// <summary>The ease curves by their usual formulas, 0 at the start and 1 at the end.</summary>
    static float Ease(EaseType type, float t)
    {
        string n = type.ToString();
        if (n == "linear" || n == "punch") return t;
        if (n == "spring") return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1 - t, 2.2f) + t) * (1 + 1.2f * (1 - t));
        Func<float, float> inCurve;
        if (n.EndsWith("Quad")) inCurve = x => x * x;
        else if (n.EndsWith("Cubic")) inCurve = x => x * x * x;
        else if (n.EndsWith("Quart")) inCurve = x => x * x * x * x;
        else if (n.EndsWith("Quint")) inCurve = x => x * x * x * x * x;
        else if (n.EndsWith("Sine")) inCurve = x => 1 - Mathf.Cos(x * Mathf.PI / 2);
        else if (n.EndsWith("Expo")) inCurve = x => x <= 0 ? 0 : Mathf.Pow(2, 10 * (x - 1));
        else if (n.EndsWith("Circ")) inCurve = x => 1 - Mathf.Sqrt(1 - x * x);
        else inCurve = x => x * x * (2.70158f * x - 1.70158f);
        // easeInOutBack reuses the easeIn overshoot of 1.70158 here, whereas iTween multiplies it
        // by 1.525 for the in-out curve, so this one overshoots less.
        if (n.StartsWith("easeInOut")) return t < 0.5f ? inCurve(t * 2) / 2 : 1 - inCurve((1 - t) * 2) / 2;
        if (n.StartsWith("easeOut")) return 1 - inCurve(1 - t);
        return inCurve(t);
    }
}
