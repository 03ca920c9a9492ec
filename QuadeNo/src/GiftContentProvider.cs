/*
 * Adapts a StoreSubLiBao to the dynamic grid provider interface by forwarding the count, fetch,
 * init and release calls to it. On release, only the game object is passed on and the index is
 * dropped.
 */
using UnityEngine;
using protocol;
using ProtoBuf;


public class GiftContentProvider : IUIGridDynContentProvider
{
    StoreSubLiBao _content = null;
    public GiftContentProvider(StoreSubLiBao content)
    {
        _content = content;
    }

    public override UnityEngine.GameObject FetchGameObject(int index)
    {
        return _content.FetchGameObject(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGameObject(index);
    }

    public override void ReleaseGameObject(int index, UnityEngine.GameObject go)
    {
        _content.ReleaseObj(go);
    }
}
