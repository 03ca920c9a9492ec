// Stand-in for iTween (the tweening script): FadeTo and ColorTo put an iTween component on the
// object which, after the tween's "delay" and "time", leaves the object's materials (and its
// children's, unless "includechildren" is false) at the end alpha or colour and removes itself;
// a "pingPong" or "loop" tween goes back to the start colour each time and runs until destroyed.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType
    {
        none,
        loop,
        pingPong,
    }

    public enum NamedValueColor
    {
        _Color,
    }

    private Hashtable args;
    private bool isFade;
    private float elapsed;
    private bool forward = true;
    private List<Material> materials;
    private List<Color> startColors;

    /// <summary>
    /// An odd last argument is silently dropped here, unlike iTween, which logs an error and
    /// returns null when the count is odd.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        Launch(target, args, true);
    }

    public static void ColorTo(GameObject target, Hashtable args)
    {
        Launch(target, args, false);
    }

    private static void Launch(GameObject target, Hashtable args, bool isFade)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.isFade = isFade;
    }

    private float Number(string key, float defaultValue)
    {
        return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : defaultValue;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (materials == null)
        {
            if (elapsed < Number("delay", 0f))
            {
                return;
            }
            elapsed = 0f;
            bool includeChildren = !args.ContainsKey("includechildren") || (bool)args["includechildren"];
            Renderer[] renderers = includeChildren ? GetComponentsInChildren<Renderer>() : GetComponents<Renderer>();
            materials = new List<Material>();
            startColors = new List<Color>();
            foreach (Renderer r in renderers)
            {
                foreach (Material m in r.materials)
                {
                    materials.Add(m);
                    startColors.Add(m.color);
                }
            }
        }
        if (elapsed < Number("time", 1f))
        {
            return;
        }
        elapsed = 0f;
        for (int i = 0; i < materials.Count; i++)
        {
            // The colour jumps in one step once each "time" has passed, unlike iTween, which
            // changes it gradually over that time frame by frame.
            materials[i].color = forward ? EndColor(startColors[i]) : startColors[i];
        }
        LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop == LoopType.none)
        {
            Destroy(this);
        }
        else if (loop == LoopType.pingPong)
        {
            forward = !forward;
        }
        else
        {
            for (int i = 0; i < materials.Count; i++)
            {
                materials[i].color = startColors[i];
            }
        }
    }

    private Color EndColor(Color start)
    {
        if (isFade)
        {
            start.a = Number("alpha", 0f);
            return start;
        }
        return (Color)args["color"];
    }
}
