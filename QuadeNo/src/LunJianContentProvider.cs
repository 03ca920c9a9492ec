/*
 * Adapts LunJianPanel to the dynamic grid's content-provider interface: each override forwards
 * straight to the panel's count, fetch, init and release methods, and the release ignores the
 * index.
 */
using UnityEngine;

public class LunJianContentProvider : IUIGridDynContentProvider
{
    private LunJianPanel content;

    public LunJianContentProvider(LunJianPanel _content)
    {
        content = _content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return content.FetchGO(index);
    }

    public override int GetContentCount()
    {
        return content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        content.InitGO(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        content.ReleaseObj(go);
    }
}
