/// <summary>
/// Dungeon ids from HardDungeonIdBase up are hard dungeons, and from HeroDungeonIdBase up hero
/// dungeons; the bases are DungeonConfig's.
/// </summary>
public static class GameConst
{
    public const uint HardDungeonIdBase = DungeonConfig.ESSENCE_DUNGEON_REFRENCE;
    public const uint HeroDungeonIdBase = DungeonConfig.HERO_DUNGEON_REFRENCE;
}
