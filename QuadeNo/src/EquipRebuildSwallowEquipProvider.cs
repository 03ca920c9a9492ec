/*
 * Adapts an EquipRebuild to the dynamic grid's content provider: fetch, count, init and release
 * calls are each forwarded to the held EquipRebuild, and release passes only the GameObject,
 * dropping the index.
 */
using data;
using UnityEngine;

/*
 * 吞噬物品界面
 */
public class EquipRebuildSwallowEquipProvider : IUIGridDynContentProvider
{
    private EquipRebuild _content;

    public EquipRebuildSwallowEquipProvider(EquipRebuild content)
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
        _content.ReleaseObj(go);
    }
}
