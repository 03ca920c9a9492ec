/// <summary>
/// A caller waiting for a player's full profile: the callback and the data it gets back with it.
/// </summary>
public class SavedPlayerAllInfoDelegateAndData
{
    public GetPlayerAllInfoDelegate del;
    public object data;
}
