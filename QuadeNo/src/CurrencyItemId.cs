/// <summary>
/// Items that are spent like money.
/// </summary>
public enum CurrencyItemId
{
    KeZhanGoldItemID = (int)EN_ItemId.SummonItemId,
}
