/*
 * Describes one Teach-type adventure entry. The constructor stores the advice type, unlock
 * timestamp and index, picks a sprite for types 1 to 3, and registers the object with
 * AdventureDataManager, so constructing it also lists it.
 */
using data;


public class ExpertAdviceData : IAdventureDataBase
{
    public ExpertAdviceData(uint teachType,uint stamp,uint idx)
    {
        adviceType = teachType;
        canGetTimeStamp = stamp;
        this.idx = idx;
        type = EAdventureType.Teach;
        switch (teachType)
        {
            case 1:
                spriteName = "QiYu_001GRZD_01";
                break;
            case 2:
                spriteName = "QiYu_001GRZD_02";
                break;
            case 3:
                spriteName = "QiYu_001GRZD";
                break;
        }
        AdventureDataManager.Instance.AddNewAdventure(this);
    }

    uint adviceType;
    uint canGetTimeStamp;
    uint idx;

    public uint AdviceType
    {
        get { return adviceType; }
    }

    public uint CanGetTimeStamp
    {
        get { return canGetTimeStamp; }
    }

    public uint Idx
    {
        get { return idx; }
    }

    public override bool IsOpen()
    {
        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        // Strict comparison: at exactly the stamp second the entry is still closed.
        return nowTime > canGetTimeStamp;
    }
}
