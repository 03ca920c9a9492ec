using data;

/// <summary>
/// Kinds of param award; the same values as data.EParamAwardType.
/// </summary>
public enum EGainAwardType
{
    EGT_GOLD = (int)EParamAwardType.PAT_Gold,
}
