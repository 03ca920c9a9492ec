using data;

/// <summary>
/// Item types of the plain items in the bag; the same values as data.EItemType.
/// </summary>
public enum EItemInBagType
{
    BIT_NORMAL_BOX = (int)EItemType.IT_Box,
    BIT_KEY = (int)EItemType.IT_Key,
    BIT_NAME_ITEM = (int)EItemType.IT_ChangeName,
    BIT_ICON_ITEM = (int)EItemType.IT_ChangeIcon,
    BIT_TEAM_ITEM = (int)EItemType.IT_Usable,
    BIT_GIFT_BAG = (int)EItemType.IT_SpecialBox,
}
