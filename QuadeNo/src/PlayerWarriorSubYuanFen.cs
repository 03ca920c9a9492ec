/// <summary>
/// Bonds tab for another player's fighter selected in PlayerWarriorDetailPanel: WarriorSubYuanFen's
/// bond bonuses and joint skill, each colored by whether that player's formation, skills and
/// equipment meet it.
/// </summary>
public class PlayerWarriorSubYuanFen : WarriorSubYuanFen
{
    protected override WrapWarrior ShownWarrior
    {
        get { return null == PlayerWarriorDetailPanel.Instance ? null : PlayerWarriorDetailPanel.Instance.NowWarrior; }
    }

    protected override PlayerInfoBase Owner
    {
        get { return PlayerWarriorDetailPanel.Instance.NowPlayerInfo.allInfo; }
    }
}
