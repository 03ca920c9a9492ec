using data;

/// <summary>
/// Item kinds the login raffle marks.
/// </summary>
public static class ItemTypeBase
{
    /// <summary>
    /// The fragments marked as lacking, and the warrior's soul, which has a mark of its own; the
    /// same values as data.EItemType.
    /// </summary>
    public enum EItemType
    {
        WARRIOR = (int)data.EItemType.IT_EquipFragment,
        SKILL_BOOK = (int)data.EItemType.IT_SkillFragment,
        ORGANISM = (int)data.EItemType.IT_OrgAirFragment,
        FORM_BOOK = (int)data.EItemType.IT_FormBookFragment,
        FORM = (int)data.EItemType.IT_WordsFragment,
        ACUPOINT = (int)data.EItemType.IT_CardFragment,
    }
}
