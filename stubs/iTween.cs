// Stand-in for iTween: MoveTo moves an object to a position over a time, easing in and out along
// a sine curve, and ends exactly on the position. It runs as a component of the moved object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInOutSine }

    Vector3 from, to;
    float duration, elapsed;
    bool running;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    // A move to the same position while that move runs leaves it running; another replaces it.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var position = (Vector3)args["position"];
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        if (tween.running && tween.to == position) return;
        tween.from = target.transform.position;
        tween.to = position;
        tween.duration = Convert.ToSingle(args["time"]);
        tween.elapsed = 0;
        tween.running = true;
    }

    void Update()
    {
        if (!running) return;
        elapsed += Time.deltaTime;
        float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
        float eased = (float)(1 - Math.Cos(Math.PI * t)) / 2;
        transform.position = t >= 1 ? to : from + (to - from) * eased;
        running = t < 1;
    }
}
