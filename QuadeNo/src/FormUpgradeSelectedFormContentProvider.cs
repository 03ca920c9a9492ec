/*
 * Adapts a FormUpgradeController to the dynamic grid's content-provider interface. Fetch, count
 * and init calls are forwarded by index, while release passes only the object and drops the index.
 */
using UnityEngine;

public class FormUpgradeSelectedFormContentProvider : IUIGridDynContentProvider
{
    FormUpgradeController _content;

    public FormUpgradeSelectedFormContentProvider(FormUpgradeController content)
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
        _content.RealeaseObj(go);
    }
}
