/*
 * Adapts SlaverMineList to the dynamic grid: every override forwards to the matching list method,
 * and ReleaseGameObject swaps its arguments into the (go, index) order ReleaseObj takes.
 */
using UnityEngine;

public class SlaverMineListContentProvider : IUIGridDynContentProvider
{
    SlaverMineList _content;

    public SlaverMineListContentProvider(SlaverMineList content)
    {
        _content = content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchObj(index);
    }

    public override int GetItemTypeByIndex(int index)
    {
        return _content.GetItemTypeByIdx(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go, index);
    }
}
