using data;

/// <summary>
/// Kinds of karma effect; the same values as data.EKarmaEffectType.
/// </summary>
public enum KarmaType
{
    PASSIVITY = (int)EKarmaEffectType.KarmaEffectType_Buf,
    FOLLOW = (int)EKarmaEffectType.KarmaEffectType_AddOnAttack,
    DOUBLE_HIT = (int)EKarmaEffectType.KarmaEffectType_MultiAttack,
}
