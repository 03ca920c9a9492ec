/// <summary>
/// How a citta skill's value reads: CVT_PROP is a flat value; otherwise it is a share of
/// Consts.PERCENT_BASE.
/// </summary>
public enum CittaValType
{
    CVT_PROP = 0,
}
