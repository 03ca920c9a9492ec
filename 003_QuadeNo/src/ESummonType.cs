using data;

/// <summary>
/// Inn summon types; the same values as data.EInnType. The ingot summon is the final one.
/// </summary>
public enum ESummonType
{
    ESummon_Ingot = (int)EInnType.EIT_Final,
}
