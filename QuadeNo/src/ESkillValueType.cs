/// <summary>
/// How a skill's value reads: IS_NUMBER is a flat value; otherwise it is a share of
/// Consts.PERCENT_BASE.
/// </summary>
public enum ESkillValueType
{
    IS_NUMBER = (int)CittaValType.CVT_PROP,
}
