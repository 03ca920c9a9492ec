/// <summary>
/// Entry data for the feast, the timed reward TRT_BaiJiaYan: listed while it is due, that is while
/// one of its windows is open and not yet claimed in it (HeroData.BaiJiaYan).
/// </summary>
public class BaiJiaYanDataBase : IAdventureDataBase
{
    public BaiJiaYanDataBase()
    {
        type = EAdventureType.BaiJiaYan;
    }

    public override bool Enable()
    {
        return HeroData.Instance.BaiJiaYan();
    }
}
