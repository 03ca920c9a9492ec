using UnityEngine;

/// <summary>
/// Adapter that forwards the dynamic grid's requests to the formation book tab, which owns the
/// book rows.
/// </summary>
public class FormBookContentProvider : IUIGridDynContentProvider
{
    private FormSubFormBook _content;

    public FormBookContentProvider(FormSubFormBook content)
    {
        _content = content;
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchGO(index);
    }

    public override void InitGameObject(int index)
    {
        _content.InitGO(index);
    }

    /// <summary>
    /// Only the object is forwarded; the index is not passed on.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go);
    }
}
