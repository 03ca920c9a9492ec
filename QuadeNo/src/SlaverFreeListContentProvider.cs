/*
 * Adapts a SlaverFreeList to the dynamic grid's provider interface by forwarding each fetch,
 * count, init and release call to the wrapped list.
 */
using UnityEngine;

public class SlaverFreeListContentProvider : IUIGridDynContentProvider
{
    private SlaverFreeList _content = null;
    public SlaverFreeListContentProvider(SlaverFreeList content)
    {
        _content = content;
    }
    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchObj(index);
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
        // ReleaseObj takes the GameObject before the index, so the arguments are swapped relative
        // to this override.
        _content.ReleaseObj(go, index);
    }
}
