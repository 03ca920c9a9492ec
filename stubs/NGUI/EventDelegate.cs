// Stand-in for the NGUI widget library: EventDelegate, the callback lists of the widgets, with the
// game's own Callback signature (it hands the callback the widget's new value).
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback(object data);

    private Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public static void Add(List<EventDelegate> list, Callback callback)
    {
        foreach (EventDelegate del in list)
        {
            if (del.mCallback == callback) return;
        }
        list.Add(new EventDelegate(callback));
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        Set(list, new EventDelegate(callback));
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        list.Clear();
        list.Add(del);
    }

    // Runs every callback of the list with the value (a copy, so a callback may change the list).
    public static void Execute(List<EventDelegate> list, object data)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del != null && del.mCallback != null) del.mCallback(data);
        }
    }
}
