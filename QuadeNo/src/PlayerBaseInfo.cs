using data;

/// <summary>
/// Another player's summary as LocalCacheInfoController keeps it: the server's base info, the
/// hero it belongs to, and the server time it was got at.
/// </summary>
public class PlayerBaseInfo
{
    public PBRoleBaseInfo baseInfo;
    public WrapPBHero hero;
    public uint lastTimeStamp;
}
