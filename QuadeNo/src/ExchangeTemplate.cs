/// <summary>
/// One black-market exchange: what it costs (a consumption id), what it gives (a loot id) and the
/// dungeon named in its description.
/// </summary>
public class ExchangeTemplate
{
    public uint id;
    public uint composeId;
    public uint lootId;
    public uint dungeonId;
}
