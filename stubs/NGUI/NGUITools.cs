// Stand-in for the NGUI widget library: NGUITools, NGUIMath and RealTime helpers, with the game's own
// additions (NGUITools.AddGO2Parent, NGUITools.GetComponentInChildren, RealTime.deltaTime2).
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    // A copy of the prefab placed under the parent.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        return AddGO2Parent(parent, go);
    }

    // An existing object moved under the parent, placed at its origin.
    public static GameObject AddGO2Parent(GameObject parent, GameObject go)
    {
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // A box collider around the object's widgets.
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null) box = go.AddComponent<BoxCollider>();
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
        box.center = b.center;
        box.size = new Vector3(b.size.x, b.size.y, 0f);
        return box;
    }

    public static void DestroyImmediate(Object obj)
    {
        if (obj != null) Object.DestroyImmediate(obj);
    }

    public static T[] FindActive<T>() where T : Component
    {
        List<T> list = new List<T>();
        foreach (Object o in Object.FindObjectsOfType(typeof(T)))
        {
            list.Add((T)o);
        }
        return list.ToArray();
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go == null ? null : FindInParents<T>(go.transform);
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    public static bool IsChild(Transform parent, Transform child)
    {
        for (Transform t = child; t != null; t = t.parent)
        {
            if (t == parent) return true;
        }
        return false;
    }

    // The first T on the object or below it, inactive children included.
    public static T GetComponentInChildren<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        T comp = go.GetComponent<T>();
        if (comp != null) return comp;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            comp = GetComponentInChildren<T>(t.GetChild(i).gameObject);
            if (comp != null) return comp;
        }
        return null;
    }
}

public static class NGUIMath
{
    // Bounds of the active widgets at and under trans, in trans's local space (rotation ignored).
    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in trans.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled) continue;
            float px = (int)w.pivot % 3 * 0.5f;
            float py = 1f - (int)w.pivot / 3 * 0.5f;
            Vector3 min = new Vector3(-px * w.width, -py * w.height, 0f);
            Vector3 max = new Vector3(min.x + w.width, min.y + w.height, 0f);
            for (Transform t = w.transform; t != null && t != trans; t = t.parent)
            {
                min = Vector3.Scale(min, t.localScale) + t.localPosition;
                max = Vector3.Scale(max, t.localScale) + t.localPosition;
            }
            if (!any)
            {
                b = new Bounds(min, Vector3.zero);
                any = true;
            }
            else
            {
                b.Encapsulate(min);
            }
            b.Encapsulate(max);
        }
        return b;
    }
}

// Time of the frames without the game's time scale (frames that nobody asked about count with the
// current frame's length).
public static class RealTime
{
    private static int mFrame;
    private static float mTime;
    private static float mDelta;

    public static float time { get { Sync(); return mTime; } }
    public static float deltaTime { get { Sync(); return mDelta; } }
    public static float deltaTime2 { get { Sync(); return mDelta; } }

    private static void Sync()
    {
        if (Time.frameCount == mFrame) return;
        mDelta = Time.timeScale > 0f ? Time.deltaTime / Time.timeScale : 0f;
        mTime += mDelta * (Time.frameCount - mFrame);
        mFrame = Time.frameCount;
    }
}
