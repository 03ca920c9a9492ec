using System.Collections.Generic;
using data;

/// <summary>
/// One row of the warrior table, filled by WarriorConfig.
/// </summary>
public class WarriorBase
{
    public uint Id;
    public uint job;
    public uint gender;
    /// <summary>
    /// An EWarriorTraits value; 0 means no trait.
    /// </summary>
    public uint growthTrait;
    /// <summary>
    /// The WarriorPropsConfig row of the base values.
    /// </summary>
    public uint warrorPropsId;
    /// <summary>
    /// Growth per level of each prop that grows.
    /// </summary>
    public Dictionary<EWarriorIntProps, float> growthProps = new Dictionary<EWarriorIntProps, float>();
    public uint primiSkillId;
    public uint primiSkillLevel;
    public uint skillCount;
    /// <summary>
    /// Warrior ids this warrior likes or hates, with the number of hearts.
    /// </summary>
    public Dictionary<uint, uint> lovePhysicList = new Dictionary<uint, uint>();
    public Dictionary<uint, uint> hatePhysicList = new Dictionary<uint, uint>();
    /// <summary>
    /// KarmaConfig ids, in table order.
    /// </summary>
    public List<uint> karmaIdList = new List<uint>();
    public uint eliteId;
    public uint eliteNum;
    /// <summary>
    /// The FightAnimaBase of the warrior's look in fights.
    /// </summary>
    public uint fightAnimId;
    public uint stratagySkillId;
    public uint priceBase;
    public uint priceGrowth;
    /// <summary>
    /// The highest star count, in half stars. The warrior table has no such column, so it stays 0
    /// unless a caller sets it.
    /// </summary>
    public uint maxStar;

    /// <summary>
    /// The growth of the prop, 0 for a prop that does not grow.
    /// </summary>
    public float GetGrowthPropByWarriorIntType(EWarriorIntProps type)
    {
        float growth;
        if (growthProps.TryGetValue(type, out growth))
        {
            return growth;
        }
        return 0f;
    }
}
