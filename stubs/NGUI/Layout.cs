// Stand-in for the NGUI widget library: panels, the root and camera, anchors, grids, tables and scroll
// views, with the game's own additions (UIPanel.RenderQueue.ExplicitAllInOne, UIScrollView paging
// members and SetPositionToEnd).
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public enum RenderQueue { Automatic, StartAt, Explicit, ExplicitAllInOne }

    public float alpha = 1f;
    public int depth;
    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;
    // Clip region: centre x, y and size z, w; size 0 is no clipping.
    public Vector4 baseClipRegion;

    public Vector4 clipRange
    {
        get { return baseClipRegion; }
        set { baseClipRegion = value; }
    }

    // Without clipping the panel shows the whole screen.
    public Vector4 finalClipRegion
    {
        get
        {
            if (baseClipRegion.z > 0f && baseClipRegion.w > 0f) return baseClipRegion;
            return new Vector4(baseClipRegion.x, baseClipRegion.y, Screen.width, Screen.height);
        }
    }
}

public class UIRoot : MonoBehaviour
{
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    // The screen height kept within the limits.
    public int activeHeight
    {
        get { return Mathf.Clamp(Screen.height, minimumHeight, maximumHeight); }
    }
}

public class UICamera : MonoBehaviour
{
    // The object last pressed on the screen.
    public static GameObject selectedObject;
}

public class UIAnchor : MonoBehaviour { }

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    // Cells per line before the next line starts; 0 keeps one line.
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool sorted;

    // Active children in cells from the top left, by name when sorted.
    public void Reposition()
    {
        List<Transform> children = LayoutChildren(transform, sorted);
        for (int i = 0; i < children.Count; i++)
        {
            int along = maxPerLine > 0 ? i % maxPerLine : i;
            int across = maxPerLine > 0 ? i / maxPerLine : 0;
            int col = arrangement == Arrangement.Horizontal ? along : across;
            int row = arrangement == Arrangement.Horizontal ? across : along;
            float z = children[i].localPosition.z;
            children[i].localPosition = new Vector3(col * cellWidth, -row * cellHeight, z);
        }
    }

    internal static List<Transform> LayoutChildren(Transform parent, bool byName)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.gameObject.activeSelf) list.Add(child);
        }
        if (byName) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return list;
    }
}

public class UITable : MonoBehaviour
{
    // Children per row; 0 keeps one row.
    public int columns;
    public Vector2 padding;
    public bool sorted;

    // Active children side by side by their widgets' size, rows going down.
    public void Reposition()
    {
        List<Transform> children = UIGrid.LayoutChildren(transform, sorted);
        float x = 0f, y = 0f, rowHeight = 0f;
        for (int i = 0; i < children.Count; i++)
        {
            if (columns > 0 && i > 0 && i % columns == 0)
            {
                x = 0f;
                y -= rowHeight + padding.y;
                rowHeight = 0f;
            }
            Transform child = children[i];
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(child);
            Vector3 scale = child.localScale;
            child.localPosition = new Vector3(x - b.min.x * scale.x, y - b.max.y * scale.y, child.localPosition.z);
            x += b.size.x * scale.x + padding.x;
            rowHeight = Mathf.Max(rowHeight, b.size.y * scale.y);
        }
    }
}

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragFinished();
    public delegate void OnPageChanged(int page);

    public OnDragFinished onDragFinished;
    public OnPageChanged onPageChanged;
    public float pageMoveSpeed;

    private bool mHasOrigin;
    private Vector3 mOrigin;

    public UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    public void ResetPosition()
    {
        SetDragAmount(0f, 0f, false);
    }

    public void SetPositionToEnd()
    {
        SetDragAmount(1f, 1f, false);
    }

    // Scrolls the content: 0 shows its left/top, 1 its right/bottom (where it overflows the clip region).
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        if (!mHasOrigin)
        {
            mOrigin = transform.localPosition;
            mHasOrigin = true;
        }
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
        Vector4 clip = panel != null ? panel.finalClipRegion : new Vector4(0f, 0f, Screen.width, Screen.height);
        float overX = Mathf.Max(0f, b.size.x - clip.z);
        float overY = Mathf.Max(0f, b.size.y - clip.w);
        transform.localPosition = new Vector3(mOrigin.x - x * overX, mOrigin.y + y * overY, transform.localPosition.z);
    }
}

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    // Moves the object to the position, easing in over the next frames.
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Vector3 next = Vector3.Lerp(transform.localPosition, target, Mathf.Clamp01(strength * RealTime.deltaTime));
        if ((next - target).sqrMagnitude < 0.01f)
        {
            next = target;
            enabled = false;
        }
        transform.localPosition = next;
    }
}
