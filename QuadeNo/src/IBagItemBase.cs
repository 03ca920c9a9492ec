using UnityEngine;

/// <summary>
/// Base of the cards a bag shows. Init keeps what the card shows in itemInfo; Refresh redraws the
/// card after the bag changes.
/// </summary>
public abstract class IBagItemBase : MonoBehaviour
{
    protected object itemInfo;

    public virtual void Init(object info)
    {
        itemInfo = info;
    }

    public virtual void Refresh()
    {
    }
}
