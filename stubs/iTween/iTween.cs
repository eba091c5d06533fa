// Stands in for iTween: MoveTo and ValueTo, timed on the frame loop, calling their callbacks by name as iTween does.
using System.Collections;
using UnityEngine;

/// <summary>
/// A tween is an iTween component on its target. From the next frame it waits its delay, then moves
/// over its time, calling "onupdate" each frame it moves and "oncomplete" at the end, and removes
/// itself. A callback is a method name, sent to the behaviours of "(callback)target" (else the
/// target) with "(callback)params" as SendMessage does; a ValueTo's "onupdateparams" is its value.
/// </summary>
public class iTween : MonoBehaviour
{
    /// <summary>Only linear exists here, so every tween moves linearly.</summary>
    public enum EaseType
    {
        linear,
    }

    Hashtable args;
    bool isMove;
    float time;
    float delay;
    float elapsed;
    bool begun;
    Vector3 fromPosition;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>Moves the target to "position", local with "islocal".</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, true);
    }

    /// <summary>Moves a value from "from" to "to", handed to "onupdate".</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, args, false);
    }

    static void Launch(GameObject target, Hashtable args, bool isMove)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.isMove = isMove;
        tween.time = (float)args["time"];
        tween.delay = args.Contains("delay") ? (float)args["delay"] : 0f;
    }

    bool IsLocal
    {
        get { return args.Contains("islocal") && (bool)args["islocal"]; }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay)
            return;
        if (!begun)
        {
            begun = true;
            fromPosition = IsLocal ? transform.localPosition : transform.position;
        }
        float percentage = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
        if (isMove)
        {
            Vector3 position = Vector3.Lerp(fromPosition, (Vector3)args["position"], percentage);
            if (IsLocal)
                transform.localPosition = position;
            else
                transform.position = position;
        }
        else
        {
            float from = (float)args["from"];
            args["onupdateparams"] = from + ((float)args["to"] - from) * percentage;
        }
        CallBack("onupdate");
        if (percentage >= 1f)
        {
            CallBack("oncomplete");
            Destroy(this);
        }
    }

    void CallBack(string callback)
    {
        var method = args[callback] as string;
        if (method == null)
            return;
        var target = args[callback + "target"] as GameObject;
        if (target == null)
            target = gameObject;
        object param = args[callback + "params"];
        foreach (Component c in target.components.ToArray())
        {
            if (!(c is Behaviour b))
                continue;
            // As SendMessage: a method without parameters is called bare, one with a parameter
            // gets the params value; Send skips the call whose arity does not match.
            Host.Send(b, method);
            Host.Send(b, method, param);
        }
    }
}
