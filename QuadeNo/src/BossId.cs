/// <summary>
/// A world boss id is its boss number times BOSSID_OFFSET plus its place in the boss order; the
/// remainder is the order the reward formulas take.
/// </summary>
public enum BossId
{
    BOSSID_OFFSET = 1000,
}
