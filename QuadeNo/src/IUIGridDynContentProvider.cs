/*
 * Abstract contract that supplies an item count and per-index GameObjects to fetch, initialize and
 * release.
 */
using UnityEngine;

public abstract class IUIGridDynContentProvider
{
    public abstract int GetContentCount();
    public abstract GameObject FetchGameObject(int index);
    public abstract void InitGameObject(int index);
    public abstract void ReleaseGameObject(int index, GameObject go);
    /// <summary>
    /// Every index reports type 1 unless a subclass overrides this.
    /// </summary>
    public virtual int GetItemTypeByIndex(int index) { return 1; }
}
