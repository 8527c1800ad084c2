// Stand-in for iTween: each tween is a component on its target, run in Update on the game clock.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Only four ease types exist in this stub, unlike iTween, which has many more; Enum.Parse in
    /// Start throws on any other name.
    /// </summary>
    public enum EaseType
    {
        easeOutQuad,
        easeOutCubic,
        easeOutExpo,
        easeOutBack
    }

    /// <summary>
    /// pingPong looping is missing in this stub, unlike iTween, which offers it.
    /// </summary>
    public enum LoopType
    {
        none,
        loop
    }

    static readonly List<iTween> running = new List<iTween>();

    // kind: "move", "rotate", "scale", "shake" or "value"; a new tween stops an older one of its kind on the object.
    string kind;
    bool by;
    Hashtable args;
    bool started;
    bool local;
    Vector3 from;
    Vector3 to;
    Vector3 end;
    float time;
    float elapsed;
    EaseType ease;

    public static Hashtable Hash(params object[] args)
    {
        // Keys are case-insensitive in iTween ("easeType" = "easetype").
        Hashtable hash = new Hashtable();
        // An odd trailing argument is dropped in this stub, unlike iTween, which logs an error and
        // returns null.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        }
        return hash;
    }

    /// <summary>
    /// iTween's Init runs a zero-length tween on the target, while this stub leaves the target
    /// untouched.
    /// </summary>
    public static void Init(GameObject target)
    {
        // Nothing to warm up here.
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", false, args);
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        Launch(target, "move", true, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotate", false, args);
    }

    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        ScaleFrom(target, Hash("scale", scale, "time", time));
    }

    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        Vector3 scale = target.transform.localScale;
        target.transform.localScale = (Vector3)args["scale"];
        args["scale"] = scale;
        Launch(target, "scale", false, args);
    }

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        Launch(target, "shake", false, args);
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, "value", false, args);
    }

    public static void StopByName(string name)
    {
        foreach (iTween tween in running.ToArray())
        {
            if (name == tween.args["name"] as string)
            {
                tween.Stop();
            }
        }
    }

    static void Launch(GameObject target, string kind, bool by, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.by = by;
        tween.args = args;
        running.Add(tween);
    }

    void Start()
    {
        foreach (iTween tween in running.ToArray())
        {
            if (tween != this && tween.started && tween.gameObject == gameObject && tween.kind == kind)
            {
                tween.Stop();
            }
        }
        started = true;
        local = Equals(args["islocal"], true);
        switch (kind)
        {
            case "move":
                from = local ? transform.localPosition : transform.position;
                if (by)
                {
                    Vector3 amount = Vec("amount", Vector3.zero);
                    to = from + (Equals(args["space"], Space.World) ? amount : transform.rotation * amount);
                }
                else
                {
                    to = Vec("position", from);
                }
                break;
            case "rotate":
                from = local ? transform.localEulerAngles : transform.eulerAngles;
                end = Vec("rotation", from);
                // Turn the short way round on each axis.
                to = from + new Vector3(Wrap(end.x - from.x), Wrap(end.y - from.y), Wrap(end.z - from.z));
                break;
            case "scale":
                from = transform.localScale;
                to = Vec("scale", from);
                break;
            case "shake":
                from = transform.position;
                to = Vec("amount", Vector3.zero);
                break;
            case "value":
                from = new Vector3(Convert.ToSingle(args["from"]), 0, 0);
                to = new Vector3(Convert.ToSingle(args["to"]), 0, 0);
                break;
        }
        if (kind != "rotate")
        {
            end = to;
        }
        // A delay argument is ignored in this stub and the tween moves from its first Update,
        // unlike iTween, which waits that many seconds first.
        time = args.Contains("speed") ? Vector3.Distance(from, to) / Convert.ToSingle(args["speed"])
            : args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        object e = args["easetype"];
        ease = e is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)e) : e != null ? (EaseType)e : EaseType.easeOutExpo;
        Send("onstart", null);
    }

    void Update()
    {
        if (!started)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float p = time > 0 ? Math.Min(elapsed / time, 1f) : 1f;
        Vector3 v = p < 1 ? from + (to - from) * Ease(p) : end;
        switch (kind)
        {
            case "move":
                if (local)
                {
                    transform.localPosition = v;
                }
                else
                {
                    transform.position = v;
                }
                break;
            case "rotate":
                if (local)
                {
                    transform.localEulerAngles = v;
                }
                else
                {
                    transform.eulerAngles = v;
                }
                break;
            case "scale":
                transform.localScale = v;
                break;
            case "shake":
                // The shake dies down over its time and ends back at the start.
                Vector3 a = to * (1 - p);
                transform.position = from + new Vector3(UnityEngine.Random.Range(-a.x, a.x),
                    UnityEngine.Random.Range(-a.y, a.y), UnityEngine.Random.Range(-a.z, a.z));
                break;
        }
        Send("onupdate", kind == "value" ? (object)v.x : null);
        if (p < 1)
        {
            return;
        }
        if (Equals(args["looptype"], LoopType.loop))
        {
            elapsed = 0;
        }
        else
        {
            Stop();
        }
        Send("oncomplete", null);
    }

    void OnDestroy()
    {
        running.Remove(this);
    }

    void Stop()
    {
        if (started && kind == "shake")
        {
            transform.position = from;
        }
        started = false;
        running.Remove(this);
        Destroy(this);
    }

    Vector3 Vec(string key, Vector3 v)
    {
        if (args.Contains(key))
        {
            v = (Vector3)args[key];
        }
        if (args.Contains("x"))
        {
            v.x = Convert.ToSingle(args["x"]);
        }
        if (args.Contains("y"))
        {
            v.y = Convert.ToSingle(args["y"]);
        }
        if (args.Contains("z"))
        {
            v.z = Convert.ToSingle(args["z"]);
        }
        return v;
    }

    static float Wrap(float angle)
    {
        return ((angle % 360 + 540) % 360) - 180;
    }

    float Ease(float p)
    {
        float q = 1 - p;
        switch (ease)
        {
            case EaseType.easeOutQuad:
                return 1 - q * q;
            case EaseType.easeOutCubic:
                return 1 - q * q * q;
            case EaseType.easeOutBack:
                return 1 - q * q * (2.70158f * q - 1.70158f);
            default:
                return 1 - (float)Math.Pow(2, -10 * p);
        }
    }

    void Send(string key, object arg)
    {
        string method = args[key] as string;
        if (method != null)
        {
            GameObject target = args[key + "target"] as GameObject ?? gameObject;
            target.SendMessage(method, arg, SendMessageOptions.DontRequireReceiver);
        }
    }
}
