/// <summary>
/// Data of one adventure entry (despite the I prefix, an abstract class). Enable tells whether the
/// player may see the entry at all, IsOpen whether there is something to do in it now; an entry
/// without its own rule is enabled from openLevel on and open whenever it is enabled.
/// </summary>
public abstract class IAdventureDataBase
{
    public EAdventureType type = EAdventureType.None;

    /// <summary>
    /// The entry's icon in the adventure list; empty keeps the list's own icon.
    /// </summary>
    public string spriteName = string.Empty;

    public uint openLevel = 0;

    public virtual bool IsOpen()
    {
        return Enable();
    }

    public virtual bool Enable()
    {
        return HeroData.Instance.HeroLevel >= openLevel;
    }
}
