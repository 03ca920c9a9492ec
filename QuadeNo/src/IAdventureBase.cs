/// <summary>
/// Adventure panel base whose empty SetDataAndRefresh hook subclasses override to receive data.
/// </summary>
public class IAdventureBase : IPanelBase
{
    public virtual void SetDataAndRefresh(object obj)
    {
    }
}
