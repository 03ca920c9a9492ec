// Stand-in for the NGUI widget library: the controls that take taps (buttons, button messages, event
// listeners, toggles, inputs, sliders, drag-and-drop items), with the game's own additions (the `data`
// fields, UIButtonMessage.longTimePressFunctionName and AttachUIButtonMessageForGO, UIToggle.NowToggleGroup,
// UISlider.maxValue). A tap reaches them as the OnPress/OnClick messages NGUI's camera sends.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    static UIButton() { NGUIStandInScreen.Install(); }

    // A disabled button takes no taps at all (see NGUIStandInScreen).
    public bool isEnabled = true;
    public object data;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (isEnabled) EventDelegate.Execute(onClick, data);
    }
}

public class UIImageButton : MonoBehaviour
{
    static UIImageButton() { NGUIStandInScreen.Install(); }
}

public class UIButtonMessage : MonoBehaviour
{
    public enum Trigger { OnClick, OnPress, OnRelease }

    static UIButtonMessage() { NGUIStandInScreen.Install(); }

    public GameObject target;
    public string functionName;
    public Trigger trigger = Trigger.OnClick;
    public object data;
    public string longTimePressFunctionName;

    // The object's UIButtonMessage, added when it has none.
    public static UIButtonMessage AttachUIButtonMessageForGO(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();
        if (msg == null) msg = go.AddComponent<UIButtonMessage>();
        return msg;
    }

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick) Send(functionName);
    }

    void OnPress(bool isPressed)
    {
        if (enabled && trigger == (isPressed ? Trigger.OnPress : Trigger.OnRelease)) Send(functionName);
    }

    // A press held long enough: sends the long-press function, when there is one.
    internal void OnLongPress()
    {
        if (enabled) Send(longTimePressFunctionName);
    }

    // The target (this object when none) gets the function with the pressed object as argument.
    private void Send(string function)
    {
        if (string.IsNullOrEmpty(function)) return;
        GameObject receiver = target != null ? target : gameObject;
        receiver.SendMessage(function, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}

public static class UIButtonMessageExtensions
{
    public static UIButtonMessage AttachUIButtonMessageForGO(this GameObject go)
    {
        return UIButtonMessage.AttachUIButtonMessageForGO(go);
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    static UIEventListener() { NGUIStandInScreen.Install(); }

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }
}

public class UIToggle : MonoBehaviour
{
    static UIToggle() { NGUIStandInScreen.Install(); }

    // The toggle whose onChange is running.
    public static UIToggle current;

    private static int mLastGroup = 10000;
    private static readonly List<UIToggle> mEnabled = new List<UIToggle>();

    // A group number no other toggle uses yet.
    public static int NowToggleGroup
    {
        get { return ++mLastGroup; }
    }

    // Toggles of one group (other than 0) are exclusive: turning one on turns the others off.
    public int group;
    public bool startsActive;
    public bool optionCanBeNone;
    public object data;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool mIsActive;
    private bool mStarted;

    // Before Start this only chooses the starting state.
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value || optionCanBeNone) Set(value);
        }
    }

    void OnEnable() { mEnabled.Add(this); }

    void OnDisable() { mEnabled.Remove(this); }

    // The starting state is set as a change, so onChange tells it to its listeners.
    void Start()
    {
        mStarted = true;
        mIsActive = !startsActive;
        Set(startsActive);
    }

    void OnClick()
    {
        if (enabled) value = !value;
    }

    private void Set(bool state)
    {
        if (state == mIsActive) return;
        if (state && group != 0)
        {
            foreach (UIToggle other in mEnabled.ToArray())
            {
                if (other != this && other.group == group && other.mIsActive) other.Set(false);
            }
        }
        mIsActive = state;
        UIToggle previous = current;
        current = this;
        EventDelegate.Execute(onChange, state);
        current = previous;
    }
}

public class UIInput : MonoBehaviour
{
    static UIInput() { NGUIStandInScreen.Install(); }

    public UILabel label;
    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    private string mValue = "";

    // The label shows the value; onChange gets the new value.
    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;
            EventDelegate.Execute(onChange, value);
        }
    }

    void Awake()
    {
        if (label == null) label = GetComponentInChildren<UILabel>();
    }

    // Text typed by the player (cut to the character limit) and then submitted.
    internal void Type(string text)
    {
        if (text == null) text = "";
        if (characterLimit > 0 && text.Length > characterLimit) text = text.Substring(0, characterLimit);
        value = text;
        EventDelegate.Execute(onSubmit, mValue);
    }
}

public class UIProgressBar : MonoBehaviour
{
    static UIProgressBar() { NGUIStandInScreen.Install(); }

    public UIWidget foregroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    // The game's slider runs from 0 to maxValue (1 in stock NGUI).
    public float maxValue = 1f;

    private float mValue;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp(value, 0f, maxValue);
            if (mValue == v) return;
            mValue = v;
            EventDelegate.Execute(onChange, v);
        }
    }
}

public class UISlider : UIProgressBar
{
    public float sliderValue
    {
        get { return value; }
        set { this.value = value; }
    }
}

// Dragged from the press on it: the drag starts, and the release over a surface (the object under the
// finger) hands that surface on.
public class UIDragDropItem : MonoBehaviour
{
    static UIDragDropItem() { NGUIStandInScreen.Install(); }

    private bool mDragging;

    void OnDragStart()
    {
        if (!enabled) return;
        mDragging = true;
        OnDragDropStart();
    }

    public void StopDragging(GameObject surface)
    {
        if (!mDragging) return;
        mDragging = false;
        OnDragDropRelease(surface);
    }

    protected virtual void OnDragDropStart() { }

    protected virtual void OnDragDropRelease(GameObject surface) { }
}
