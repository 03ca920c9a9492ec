/*
 * Protobuf-net enum numbered 1 to 3 with no zero member. A default-initialized value of this type
 * therefore matches none of the three target kinds.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EKarmaTargetType")]
  public enum EKarmaTargetType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"KarmaTargetType_Warrior", Value=1)]
    KarmaTargetType_Warrior = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"KarmaTargetType_Equip", Value=2)]
    KarmaTargetType_Equip = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"KarmaTargetType_Skill", Value=3)]
    KarmaTargetType_Skill = 3
  }
  
}
