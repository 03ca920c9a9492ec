// Stand-in for iTweenEvent (a named iTween set on an object in the editor): GetEvent finds it by
// name; when it plays it reports "onstart" (after its delay) and "oncomplete" (after its "time",
// one second unless set) to their targets ("onstarttarget"/"oncompletetarget", else its own
// object) by SendMessage, as the tween would.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
    public string tweenName = string.Empty;
    public bool playAutomatically = true;
    public float delay;

    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public Dictionary<string, object> Values
    {
        get { return values; }
    }

    public static iTweenEvent GetEvent(GameObject obj, string tweenName)
    {
        foreach (iTweenEvent e in obj.GetComponents<iTweenEvent>())
        {
            if (e.tweenName == tweenName)
            {
                return e;
            }
        }
        return null;
    }

    void Start()
    {
        if (playAutomatically)
        {
            StartCoroutine(Play());
        }
    }

    private IEnumerator Play()
    {
        if (delay > 0f)
        {
            yield return new WaitForSeconds(delay);
        }
        Report("onstart", "onstarttarget");
        object time;
        yield return new WaitForSeconds(values.TryGetValue("time", out time) ? System.Convert.ToSingle(time) : 1f);
        Report("oncomplete", "oncompletetarget");
    }

    private void Report(string methodKey, string targetKey)
    {
        object method;
        if (!values.TryGetValue(methodKey, out method))
        {
            return;
        }
        object target;
        GameObject go = values.TryGetValue(targetKey, out target) ? target as GameObject : gameObject;
        if (go != null)
        {
            go.SendMessage((string)method, SendMessageOptions.DontRequireReceiver);
        }
    }
}
