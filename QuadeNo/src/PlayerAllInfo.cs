/// <summary>
/// Another player's full profile as LocalCacheInfoController keeps it, with the server time it
/// was got at.
/// </summary>
public class PlayerAllInfo
{
    public PlayerInfoBase allInfo;
    public uint lastTimeStamp;
}
