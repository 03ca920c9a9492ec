/*
 * Data of the blood-fight adventure entry. Enable stores the open level from constant 2510 in
 * openLevel and compares it with the hero level. IsOpen also requires today's fight count to be
 * below the VIP-granted free count. For example, free 3 with 2 fights is open, and with 3 fights
 * it is closed.
 */
using data;

public class BloodFightDataBase : IAdventureDataBase
{
	// Constructors
	public BloodFightDataBase()
	{
		AdventureType = EAdventureType.BloodFight;
	}

	// Properties
	public EAdventureType AdventureType
	{
		get { return type; }
		set { type = value; }
	}

    public string SpriteName
    {
        get { return spriteName; }
        set { spriteName = value; }
    }

    public override bool IsOpen()
    {
        if (!Enable())
            return false;
        uint opendLevel = ConfigInstance.Instance().SCGetConstantValueById(2510);
        uint myLevel = HeroData.Instance.HeroLevel;
        if (myLevel < opendLevel)
            return false;
        uint killNum = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTimes);
        uint free = 0;
        (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig).GetParamFuncParam(EVIPControlType.VCT_BloodFight, ConfigInstance.Instance().GetMyVIPLV(), ref free);
        // If free stays 0, no count is below it, so the entry is closed.
        if (killNum < free)
            return true;
        return false;
    }
    public override bool Enable()
    {
        openLevel = ConfigInstance.Instance().SCGetConstantValueById(2510);
        uint level = HeroData.Instance.HeroLevel;
        if (level >= openLevel)
            return true;
        return false;
    }
}
