/*
 * Defines the ranking category codes for protocol data, serialized by protobuf-net as the explicit
 * numbers 0 to 10 with no gaps. Zero is the C# default, so an unset field reads as RankType_None.
 */
namespace data
{
  [global::ProtoBuf.ProtoContract(Name = @"ERankType")]
  public enum ERankType
  {
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_None", Value = 0)]
    RankType_None = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_Level", Value = 1)]
    RankType_Level = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_Laud", Value = 2)]
    RankType_Laud = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_WeeklyLaud", Value = 3)]
    RankType_WeeklyLaud = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_Prestige", Value = 4)]
    RankType_Prestige = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_WeekPrestige", Value = 5)]
    RankType_WeekPrestige = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_WorldBoss", Value = 6)]
    RankType_WorldBoss = 6,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_SwordArena", Value = 7)]
    RankType_SwordArena = 7,
            
    /// <summary>
    /// The digit in this name and in the two that follow does not equal the enum value: the
    /// suffixes 4, 5 and 6 map to 8, 9 and 10. Code that needs the suffix must not derive it from
    /// the number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_BloodFight4", Value = 8)]
    RankType_BloodFight4 = 8,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_BloodFight5", Value = 9)]
    RankType_BloodFight5 = 9,
            
    /// <summary>
    /// This is the last member and has no trailing comma. The next free code is 11.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"RankType_BloodFight6", Value = 10)]
    RankType_BloodFight6 = 10
  }

}
