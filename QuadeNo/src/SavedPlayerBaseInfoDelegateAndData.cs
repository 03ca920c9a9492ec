/// <summary>
/// A caller waiting for a player's base info: the callback and the data it gets back with it.
/// </summary>
public class SavedPlayerBaseInfoDelegateAndData
{
    public GetPlayerBaseInfoDelegate del;
    public object data;
}
