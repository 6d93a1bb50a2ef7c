// Replacement for the iTween tween library, which no package registry serves: MoveTo, ScaleTo and
// FadeTo tween only the keys given ("x", "y", "alpha") from their value when the tween starts to the
// target, over "time" seconds after "delay" seconds, eased by "easetype".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    private string kind;
    private Hashtable args;
    private float createdAt;
    private bool running;
    private bool done;
    private Vector3 from;
    private float fromAlpha;

    public static Hashtable Hash(params object[] keysAndValues)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
        {
            hash[keysAndValues[i]] = keysAndValues[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
    public static void FadeTo(GameObject target, Hashtable args) { Add(target, "fade", args); }

    static void Add(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.createdAt = Time.time;
    }

    float Get(string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    void Update()
    {
        float t = (Time.time - createdAt - Get("delay", 0)) / Get("time", 1);
        if (t < 0 || done)
        {
            return;
        }
        if (!running)
        {
            running = true;
            from = kind == "scale" ? transform.localScale : transform.position;
            if (kind == "fade")
            {
                fromAlpha = gameObject.guiTexture.color.a;
            }
        }
        // A finished tween stays on its object and returns early each frame, whereas iTween
        // removes its component when a tween completes.
        done = t >= 1;
        float e = Ease(args["easetype"] as string, Math.Min(t, 1));
        Vector3 now = new Vector3(Lerp(from.x, Get("x", from.x), e), Lerp(from.y, Get("y", from.y), e), from.z);
        if (kind == "move")
        {
            transform.position = now;
        }
        else if (kind == "scale")
        {
            transform.localScale = now;
        }
        else
        {
            gameObject.guiTexture.color.a = Lerp(fromAlpha, Get("alpha", fromAlpha), e);
        }
    }

    static float Lerp(float from, float to, float e)
    {
        return from + (to - from) * e;
    }

    static float Ease(string easetype, float t)
    {
        switch ((easetype ?? "").ToLowerInvariant())
        {
            case "easeoutquint":
                return 1 + (float)Math.Pow(t - 1, 5);
            case "easeincubic":
                return t * t * t;
            case "spring":
                // Overshoots the target and swings back, settling on it at t = 1.
                return 1 - (1 - t) * (1 - t) * (float)Math.Cos(3 * Math.PI * t);
            // A missing or unknown easetype is linear here, while iTween falls back to
            // easeOutExpo.
            default:
                return t;
        }
    }
}
