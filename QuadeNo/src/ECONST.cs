using data;

/// <summary>
/// Server constants of the sword arena, by their ids in data.EServerIntegerConstants.
/// </summary>
public static class ECONST
{
    /// <summary>
    /// Challenges a day before any are bought.
    /// </summary>
    public const uint ECONST_SWORD_ARENA_CHALLENGE_COUNT = (uint)EServerIntegerConstants.SIC_SwordArenaChallengeBaseLimit;
    /// <summary>
    /// The consumption a challenge costs.
    /// </summary>
    public const uint ECONST_SWORD_ARENA_CONSUME = (uint)EServerIntegerConstants.SIC_SwordArenaChallengeAuthenticAirCost;
    /// <summary>
    /// How many ranks the arena has.
    /// </summary>
    public const uint ECONST_SWORD_ARENA_MAX_RANK = (uint)EServerIntegerConstants.SIC_SwordArenaRankSize;
}
