using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A grid whose rows come from an IUIGridDynContentProvider. The grid asks the provider how many
/// rows there are, fetches a GameObject for each, keeps it under itself by index and has the
/// provider fill it (InitGameObject, which finds the row through GetGOByIndex). Rows it lets go
/// are handed back through ReleaseGameObject. Every row is kept, so GetGOByIndex answers for any
/// index below the count. The view's first row and its page follow manualMinIndex, initType and
/// ClearAndInitFromIndex.
/// </summary>
public class UIGridDyn : MonoBehaviour
{
    public enum InitType
    {
        /// <summary>
        /// The view starts with manualMinIndex as its first row.
        /// </summary>
        FromHead,
        /// <summary>
        /// The view starts with manualMinIndex in the middle of its page.
        /// </summary>
        FromMiddle,
    }

    public InitType initType = InitType.FromHead;

    /// <summary>
    /// The row the view starts at when its rows are (re)made.
    /// </summary>
    public int manualMinIndex = 0;

    /// <summary>
    /// Size of a cell; rows go left to right, maxPerLine to a line, then down. 0 puts every row
    /// in one column.
    /// </summary>
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine = 0;

    /// <summary>
    /// Rows the view shows at once, which is the size of a page.
    /// </summary>
    public int itemsPerPage = 4;

    private IUIGridDynContentProvider provider;
    private Dictionary<int, GameObject> allItems = new Dictionary<int, GameObject>();

    /// <summary>
    /// The first row in view.
    /// </summary>
    private int firstIndex = 0;

    /// <summary>
    /// The page in view, from 0.
    /// </summary>
    public int nowPage
    {
        get { return itemsPerPage > 0 ? firstIndex / itemsPerPage : 0; }
    }

    public int totalPage
    {
        get
        {
            if (itemsPerPage <= 0)
            {
                return 1;
            }
            return (GetCount() + itemsPerPage - 1) / itemsPerPage;
        }
    }

    public void SetContentProvider(IUIGridDynContentProvider contentProvider)
    {
        ReleaseAll();
        provider = contentProvider;
        FetchAll();
        Reposition(false);
    }

    /// <summary>
    /// Makes every row again from the provider, for data that has changed, and starts the view
    /// anew.
    /// </summary>
    public void ResetContentProvider()
    {
        ReleaseAll();
        FetchAll();
        Reposition(false);
    }

    /// <summary>
    /// Makes every row again from the provider for the count it now gives, keeping the view where
    /// it is: a row's kind may have changed with the data (the friends panel switches between
    /// friend rows, enemy rows and empty slots this way).
    /// </summary>
    public void Refresh()
    {
        ReleaseAll();
        FetchAll();
        Reposition(true);
    }

    /// <summary>
    /// As Refresh, then moves the view on by moveBy rows (a chat that is at its bottom moves on by
    /// the new message).
    /// </summary>
    public void ReInitAllShowedItems(int moveBy = 0)
    {
        Refresh();
        firstIndex = ClampFirstIndex(firstIndex + moveBy);
    }

    /// <summary>
    /// Has the provider fill every row again, without asking for the count.
    /// </summary>
    public void ReInitAllShowedItemWithoutRefresh()
    {
        List<int> indexes = new List<int>(allItems.Keys);
        for (int i = 0; i < indexes.Count; i++)
        {
            provider.InitGameObject(indexes[i]);
        }
    }

    /// <summary>
    /// Makes every row again with the view starting at index.
    /// </summary>
    public void ClearAndInitFromIndex(int index)
    {
        ReleaseAll();
        FetchAll();
        Reposition(true);
        firstIndex = ClampFirstIndex(index);
    }

    /// <summary>
    /// The row at index, or null when there is none.
    /// </summary>
    public GameObject GetGOByIndex(int index)
    {
        GameObject go;
        if (allItems.TryGetValue(index, out go))
        {
            return go;
        }
        return null;
    }

    public bool IsAtMostTop()
    {
        return firstIndex <= 0;
    }

    public bool IsAtMostBottom()
    {
        return firstIndex + itemsPerPage >= GetCount();
    }

    /// <summary>
    /// Lays the rows out by index. Without keepPosition the view goes back to its start row.
    /// </summary>
    public void Reposition(bool keepPosition)
    {
        foreach (KeyValuePair<int, GameObject> item in allItems)
        {
            int col = maxPerLine > 0 ? item.Key % maxPerLine : 0;
            int row = maxPerLine > 0 ? item.Key / maxPerLine : item.Key;
            item.Value.transform.localPosition = new Vector3(col * cellWidth, -row * cellHeight, 0f);
        }
        if (!keepPosition)
        {
            int start = manualMinIndex;
            if (initType == InitType.FromMiddle)
            {
                start -= itemsPerPage / 2;
            }
            firstIndex = ClampFirstIndex(start);
        }
    }

    private int GetCount()
    {
        return provider == null ? 0 : provider.GetContentCount();
    }

    private int ClampFirstIndex(int index)
    {
        int last = GetCount() - itemsPerPage;
        if (index > last)
        {
            index = last;
        }
        return index < 0 ? 0 : index;
    }

    private void FetchAll()
    {
        int count = GetCount();
        for (int i = 0; i < count; i++)
        {
            Fetch(i);
        }
        for (int i = 0; i < count; i++)
        {
            if (allItems.ContainsKey(i))
            {
                provider.InitGameObject(i);
            }
        }
    }

    private void Fetch(int index)
    {
        GameObject go = provider.FetchGameObject(index);
        if (go == null)
        {
            return;
        }
        UIHelper.AddGO2ExistPanel(gameObject, go);
        go.SetActive(true);
        allItems[index] = go;
    }

    private void Release(int index)
    {
        GameObject go = allItems[index];
        allItems.Remove(index);
        provider.ReleaseGameObject(index, go);
    }

    private void ReleaseAll()
    {
        List<int> indexes = new List<int>(allItems.Keys);
        for (int i = 0; i < indexes.Count; i++)
        {
            Release(indexes[i]);
        }
    }
}
