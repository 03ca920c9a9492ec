using data;

/// <summary>
/// Item types of goods; the same values as data.EItemType. A soul is a warrior card fragment.
/// </summary>
public enum EGoodsType
{
    EGoodsType_Soul = (int)EItemType.IT_CardFragment,
}
