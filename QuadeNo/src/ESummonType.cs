/// <summary>
/// Summon types beside the inns of inn.txt (data.EInnType 1-3, each free as its row allows). The
/// ingot summon is no inn: it is never free.
/// </summary>
public enum ESummonType
{
    ESummon_Ingot = 0,
}
