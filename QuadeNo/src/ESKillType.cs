using data;

/// <summary>
/// Skill types of the skill table; the same values as data.ESkillType.
/// </summary>
public enum ESKillType
{
    IS_ACTIVE_SKILL = (int)ESkillType.SkillType_Active,
    IS_CHARACTER_SKILL = (int)ESkillType.SkillType_Passive,
}
