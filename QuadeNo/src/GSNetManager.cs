/*
 * Holds a static instance accessor and plain state fields: world boss ID, last hurt object, arena
 * reward info and two reconnect flags, which nothing shown here reads or writes.
 */
using System.Net.Sockets;

/// <summary>
///  游戏服网络管理
/// </summary>
public partial class GSNetManager : INetManager
{
    private static GSNetManager m_instance = null;
    public static GSNetManager Instance
    {
        get
        {
            // The getter never creates an instance, so it returns null until m_instance is
            // assigned.
            return m_instance;
        }
    }

    uint boss_id;   //世界boss ID;

    UnityEngine.GameObject lastHurtObj;

    protocol.GCGetSwordArenaRankRewardInfoNtf rewardInfo;

    UnityEngine.GameObject swordRankReward;
    SpriteLink gotCardSL;

    //战争许愿，上一次选择的战士
    WrapWarrior ww;

    //判断一次网断掉，是否为玩家主动切线还是手动重连，还是没有切线的机会，默认是没有切线的机会
    bool manualReconnect;

    //判断是否支持自动重连,默认是支持切线的
    bool trySelfReconnect = true;

}
