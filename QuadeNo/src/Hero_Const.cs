using data;

/// <summary>
/// PBHero types; a player's hero is data.EHeroType.HT_Role.
/// </summary>
public enum Hero_Const
{
    HERO_TYPE_HERO = (int)EHeroType.HT_Role,
}
