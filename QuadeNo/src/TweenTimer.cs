using UnityEngine;

/// <summary>
/// A tween that moves nothing: once enabled it waits duration seconds, telling startEventReceiver
/// (callWhenStarted) as it starts and eventReceiver (callWhenFinished) when the time is up, and
/// then turns itself off. Effects and floating numbers carry one to time their end; GetEvent finds
/// it by its tweenName, as UITweener.GetEvent finds a tweener.
/// </summary>
public class TweenTimer : MonoBehaviour
{
    public string tweenName;
    public float duration = 1f;

    public GameObject eventReceiver;
    public string callWhenFinished;
    public GameObject startEventReceiver;
    public string callWhenStarted;

    private float elapsed;
    private bool started;

    /// <summary>
    /// The timer of that name on the object, or null.
    /// </summary>
    public static TweenTimer GetEvent(GameObject go, string name)
    {
        TweenTimer[] timers = go.GetComponents<TweenTimer>();
        for (int i = 0; i < timers.Length; i++)
        {
            if (timers[i].tweenName == name)
            {
                return timers[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Starts the wait over from nothing.
    /// </summary>
    public void ReSetToBegin()
    {
        elapsed = 0f;
        started = false;
    }

    void Update()
    {
        if (!started)
        {
            started = true;
            Notify(startEventReceiver, callWhenStarted);
        }

        elapsed += Time.deltaTime;
        if (elapsed >= duration)
        {
            enabled = false;
            ReSetToBegin();
            Notify(eventReceiver, callWhenFinished);
        }
    }

    private void Notify(GameObject receiver, string function)
    {
        if (receiver != null && !string.IsNullOrEmpty(function))
        {
            receiver.SendMessage(function, this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
