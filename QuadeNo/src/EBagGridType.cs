using data;

/// <summary>
/// PBHero types; a role is data.EHeroType.HT_Role.
/// </summary>
public enum EBagGridType
{
    GT_ROLE = (int)EHeroType.HT_Role,
}
