using data;

/// <summary>
/// Gift kinds of the gift table.
/// </summary>
public static class Gift
{
    /// <summary>
    /// The same values as data.EGiftType; the price-off gifts are the VIP gifts.
    /// </summary>
    public enum GiftType
    {
        PRICE_OFF = (int)EGiftType.EGT_VIP,
    }
}
