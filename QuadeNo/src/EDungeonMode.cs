using data;

/// <summary>
/// Dungeon kinds under which the stars of a map are kept; the same values as
/// data.EInstanceType. EliteDungeon is the normal kind.
/// </summary>
public enum EDungeonMode
{
    EliteDungeon = (int)EInstanceType.InstanceType_Normal,
    HardDungeon = (int)EInstanceType.InstanceType_Hard,
    HeroDungeon = (int)EInstanceType.InstanceType_Hero,
}
