using data;

/// <summary>
/// PBHero types of a player; the same values as data.EHeroType.
/// </summary>
public enum ERoleType
{
    ERT_Player = (int)EHeroType.HT_Role,
    EROLE_TYPE_PLAYER = (int)EHeroType.HT_Role,
}
