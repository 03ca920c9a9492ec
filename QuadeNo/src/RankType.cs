using data;

/// <summary>
/// PBHero types of the sender of a system message: a player, or the robot of a joust chest;
/// the same values as data.EHeroType.
/// </summary>
public enum RankType
{
    RankType_PLAYER = (int)EHeroType.HT_Role,
    RankType_HERO = (int)EHeroType.HT_Robot,
}
