/*
 * Feeds a UIGridDyn with a fixed count of prefab copies, each labelled with its index, to exercise
 * the grid. TestContentProvider holds no logic and forwards each call to the UIGridDynTest it
 * points at. Fetching instantiates a new copy and releasing destroys it, so nothing is pooled.
 * On-screen buttons log the grid's page state or re-initialise its shown items.
 */
using UnityEngine;

public class TestContentProvider : IUIGridDynContentProvider
{

    public UIGridDynTest dynTest;

    public override GameObject FetchGameObject(int index)
    {
        return dynTest.FetchGameObject(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        dynTest.ReleaseGameObject(index, go);
    }

    public override void InitGameObject(int index)
    {
        dynTest.InitGameObject(index);
    }

    public override int GetContentCount()
    {
        return dynTest.GetContentCount();
    }

}

/// <summary>
/// To Unit test UIGridDyn
/// </summary>
public class UIGridDynTest : MonoBehaviour
{

    public GameObject prefabGO;
    public UIGridDyn gridDyn;
    public UIScrollView drag;
    public int contentCount = 50;

    /// <summary>
    /// The provider exists from construction but has no target until Start sets dynTest.
    /// </summary>
    private TestContentProvider c = new TestContentProvider();

    // Use this for initialization
    void Start()
    {
        // Set before the provider is handed to the grid, since any forwarded call with dynTest
        // unset would dereference null.
        c.dynTest = this;
        gridDyn.SetContentProvider(c);
        gridDyn.Reposition(false);
        drag.ResetPosition();
        drag.onPageChanged = new UIScrollView.OnPageChanged(OnPageChanged);
    }

    public GameObject FetchGameObject(int index)
    {
        // Without a prefab the grid receives null for this index.
        if (prefabGO == null)
        {
            return null;
        }

        GameObject inst = Instantiate(prefabGO) as GameObject;
        // The prefab needs a child named "Num" holding a UILabel; for index 7 the label reads "7".
        UILabel label = inst.transform.FindChild("Num").GetComponent<UILabel>();
        label.text = string.Empty + index;

        return inst;

    }

    public void ReleaseGameObject(int index, GameObject go)
    {
        // Released items are destroyed at once, so a later fetch of the same index builds a fresh
        // instance.
        DestroyImmediate(go);
    }

    public void InitGameObject(int index)
    {

    }

    public int GetContentCount()
    {
        return contentCount;
    }

    private void OnPageChanged(int nowPage)
    {
        Debug.Log(string.Format("Page change delegate, now page: {0}", nowPage));
    }


    private void OnGUI()
    {
        if (GUI.Button(new Rect(10, 190, 80, 60), "Page"))
        {
            Debug.Log(string.Format("Total page: {0}, now page: {1}", gridDyn.totalPage, gridDyn.nowPage));
        }
        if (GUI.Button(new Rect(100, 190, 80, 60), "Reseet"))
        {
            gridDyn.ReInitAllShowedItems(0);
        }
    }



}
