/*
 * Plain data holder for one upgrade-star row's level, quality and costs.
 */
using QuadeNo;

//升星表
public class WarriorUpgradeStarTemplate
{
    public uint level;
    public uint quality;
    public uint upDanConsum;
    public uint coinConsum;
    public uint soulConsum;//消耗相应的天道之魂
}
