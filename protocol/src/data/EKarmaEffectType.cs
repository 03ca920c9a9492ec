/*
 * Protobuf-net enum numbered 1 to 3 with no zero member. A default-initialized value of this type
 * therefore matches none of the three effect kinds.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EKarmaEffectType")]
  public enum EKarmaEffectType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"KarmaEffectType_Buf", Value=1)]
    KarmaEffectType_Buf = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"KarmaEffectType_AddOnAttack", Value=2)]
    KarmaEffectType_AddOnAttack = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"KarmaEffectType_MultiAttack", Value=3)]
    KarmaEffectType_MultiAttack = 3
  }
  
}
