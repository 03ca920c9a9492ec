// Stand-in for the NGUI widget library: the widget part of the engine stand-in's typed screen. What a
// player would see of an object's widgets (`screen`) and a tap, a held press, typing on it or a drag from it
// onto another object (`click`, `press`, `type`, `drag`), delivered as NGUI's camera delivers them. Installed into StandInHost by the static
// constructors of the widget classes, or by calling Install().
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class NGUIStandInScreen
{
    public static void Install()
    {
        StandInHost.DescribeWidget = Describe;
        StandInHost.ActOnWidget = Act;
    }

    // e.g. `button (disabled), label "OK"`; null when the object carries no widget.
    public static string Describe(GameObject go)
    {
        List<string> parts = new List<string>();
        UIButton button = go.GetComponent<UIButton>();
        if (button != null || go.GetComponent<UIImageButton>() != null
            || go.GetComponent<UIButtonMessage>() != null || go.GetComponent<UIEventListener>() != null)
        {
            parts.Add(button != null && !button.isEnabled ? "button (disabled)" : "button");
        }
        UIToggle toggle = go.GetComponent<UIToggle>();
        if (toggle != null) parts.Add(toggle.value ? "toggle on" : "toggle off");
        UIInput input = go.GetComponent<UIInput>();
        if (input != null) parts.Add("input " + Quote(input.value));
        UILabel label = go.GetComponent<UILabel>();
        if (label != null) parts.Add("label " + Quote(label.text));
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null) parts.Add("sprite " + sprite.spriteName);
        UIProgressBar bar = go.GetComponent<UIProgressBar>();
        if (bar != null) parts.Add("slider " + bar.value.ToString("0.###", CultureInfo.InvariantCulture));
        return parts.Count == 0 ? null : string.Join(", ", parts.ToArray());
    }

    // "click": press, release, OnClick. "press": a held press, which runs the long-press functions.
    // "type": the input's value, then submit. "drag": press, drag start, the drop on the surface at the path
    // in text, the release there, no click. A tap on an inactive object or a disabled button reaches
    // nothing (as NGUI's camera skips them) but is still handled; false for "type" without input and
    // "drag" from no drag-and-drop item.
    public static bool Act(GameObject go, string action, string text)
    {
        if (action == "drag")
        {
            UIDragDropItem item = go.GetComponent<UIDragDropItem>();
            GameObject surface = StandInHost.Find(text);
            if (item == null || surface == null) return false;
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnDragStart", SendMessageOptions.DontRequireReceiver);
            surface.SendMessage("OnDrop", go, SendMessageOptions.DontRequireReceiver);
            item.StopDragging(surface);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            return true;
        }
        if (action == "type")
        {
            UIInput input = go.GetComponent<UIInput>();
            if (input == null) return false;
            input.Type(text);
            return true;
        }
        if (action != "click" && action != "press") return false;
        UIButton button = go.GetComponent<UIButton>();
        if (!go.activeInHierarchy || (button != null && !button.isEnabled)) return true;
        UICamera.selectedObject = go;
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        if (action == "press")
        {
            foreach (UIButtonMessage msg in go.GetComponents<UIButtonMessage>()) msg.OnLongPress();
        }
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        if (action == "click") go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        return true;
    }

    private static string Quote(string s)
    {
        return "\"" + (s ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";
    }
}
