/*
 * Protobuf-net enum listing eight activity kinds, numbered 0 through 7 without gaps. FLAT_None at
 * zero is the value a default-initialized variable of this type holds.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EFunctionLevelActivityType")]
  public enum EFunctionLevelActivityType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_None", Value=0)]
    FLAT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_Soul", Value=1)]
    FLAT_Soul = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_Develop", Value=2)]
    FLAT_Develop = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_CardEngulf", Value=3)]
    FLAT_CardEngulf = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_Skill", Value=4)]
    FLAT_Skill = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_CardSkill", Value=5)]
    FLAT_CardSkill = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_Level", Value=6)]
    FLAT_Level = 6,
    
    /// <summary>
    /// FLAT_VIPLevel is the highest value. A member appended after it would take 8 and leave the
    /// existing wire numbers unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FLAT_VIPLevel", Value=7)]
    FLAT_VIPLevel = 7
  }
  
}
