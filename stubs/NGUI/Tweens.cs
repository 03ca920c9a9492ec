// Stand-in for the NGUI widget library: the tweeners (UITweener and TweenAlpha/Position/Rotation/Scale),
// with the game's own additions (tweenName and UITweener.GetEvent, callWhenStarted/startEventReceiver,
// `data`). Driven by Update with the frame's time.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    // The name UITweener.GetEvent finds this tweener by.
    public string tweenName;
    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve;
    public float delay;
    public float duration = 1f;
    public object data;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    // callWhenStarted is sent to startEventReceiver when the tween starts (after its delay),
    // callWhenFinished to eventReceiver when it ends; both get this tweener as argument.
    public GameObject eventReceiver;
    public string callWhenFinished;
    public GameObject startEventReceiver;
    public string callWhenStarted;

    private float mFactor;
    private float mDirection = 1f;
    private float mDelayLeft = -1f;
    private bool mBegun;

    // The tweener of that name on the object.
    public static UITweener GetEvent(GameObject go, string name)
    {
        foreach (UITweener tw in go.GetComponents<UITweener>())
        {
            if (tw.tweenName == name) return tw;
        }
        return null;
    }

    public void Play()
    {
        Play(true);
    }

    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mFactor = mDirection < 0f ? 1f : 0f;
        mDelayLeft = -1f;
        mBegun = false;
        Sample(mFactor);
    }

    void Update()
    {
        // Always unscaled frame time. NGUI's UITweener reads the scaled Time.deltaTime instead
        // when its ignoreTimeScale is turned off, a switch this stub does not have.
        float dt = RealTime.deltaTime;
        if (mDelayLeft < 0f) mDelayLeft = delay;
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= dt;
            if (mDelayLeft > 0f) return;
            dt = -mDelayLeft;
            mDelayLeft = 0f;
        }
        if (!mBegun)
        {
            mBegun = true;
            Notify(startEventReceiver, callWhenStarted);
        }

        mFactor += mDirection * (duration > 0f ? dt / duration : 1f);
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
            else if (mFactor < 0f) mFactor += Mathf.Ceil(-mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -1f; }
            else if (mFactor < 0f) { mFactor = -mFactor; mDirection = 1f; }
        }
        else if (mDirection > 0f ? mFactor >= 1f : mFactor <= 0f)
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor);
            enabled = false;
            EventDelegate.Execute(onFinished, this);
            Notify(eventReceiver, callWhenFinished);
            return;
        }
        Sample(mFactor);
    }

    private void Notify(GameObject receiver, string function)
    {
        if (receiver != null && !string.IsNullOrEmpty(function))
        {
            receiver.SendMessage(function, this, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void Sample(float factor)
    {
        float v = Ease(factor);
        if (animationCurve != null) v = animationCurve.Evaluate(v);
        OnUpdate(v);
    }

    /// <summary>
    /// EaseIn, EaseOut and EaseInOut are quadratic and smoothstep curves in this stub. NGUI builds
    /// those three from sine, so eased tweens here move at a slightly different pace.
    /// </summary>
    private float Ease(float t)
    {
        switch (method)
        {
            case Method.EaseIn: return t * t;
            case Method.EaseOut: return t * (2f - t);
            case Method.EaseInOut: return t * t * (3f - 2f * t);
            case Method.BounceIn: return 1f - Bounce(1f - t);
            case Method.BounceOut: return Bounce(t);
            default: return t;
        }
    }

    // Falls to 1 and bounces back three times, each bounce lower.
    private static float Bounce(float t)
    {
        if (t < 1f / 2.75f) return 7.5625f * t * t;
        if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }

    // Applies the eased amount (0 = from, 1 = to; a curve may go beyond).
    protected abstract void OnUpdate(float v);
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    // The alpha of the object's widget, or of its panel.
    protected override void OnUpdate(float v)
    {
        float a = from + (to - from) * v;
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
        {
            w.alpha = a;
            return;
        }
        UIPanel p = GetComponent<UIPanel>();
        if (p != null) p.alpha = a;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float v)
    {
        transform.localPosition = from * (1f - v) + to * v;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float v)
    {
        transform.localRotation = Quaternion.Euler(from * (1f - v) + to * v);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float v)
    {
        transform.localScale = from * (1f - v) + to * v;
    }
}
