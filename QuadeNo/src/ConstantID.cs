using data;

/// <summary>
/// Constants of the world boss. The sound list and its chance are client constants (the sound
/// list's first entry is the world boss's), the crisis share a client constant in percent, and
/// the cost of the substitute a server constant.
/// </summary>
public enum ConstantID
{
    WORLDBOSS_SOUND = (int)Client_ConstantsConfig.ContantsName.Audio_AdventurePaths,
    WORLDBOSS_SOUND_RATE = (int)Client_ConstantsConfig.ContantsName.Audio_ActivityPlayRate,
    LIFE_PERCENT_NOTICE = (int)Client_ConstantsConfig.ContantsName.WorldBossCrisisRate,
    WORLD_BOSS_PROTECT_COST = (int)EServerIntegerConstants.SIC_WorldBossScapegoatBabyConsumption,
}
