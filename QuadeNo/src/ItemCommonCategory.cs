using data;

/// <summary>
/// Item types that get a tag in the raffle: the gem, and the fragments; the same values as
/// data.EItemType.
/// </summary>
public enum ItemCommonCategory
{
    ER_IF_BaoShi = (int)EItemType.IT_Gem,
    ER_IF_ZhiXue = (int)EItemType.IT_CardFragment,
    ER_IF_JiJu = (int)EItemType.IT_EquipFragment,
    ER_IF_SanCai = (int)EItemType.IT_FormBookFragment,
    ER_IF_SkillBooks = (int)EItemType.IT_SkillFragment,
    ER_IF_PillBurst = (int)EItemType.IT_OrgAirFragment,
}
