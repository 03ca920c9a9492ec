/*
 * Protobuf-net enum of hero kinds numbered 0 to 4. HT_None at zero is the default, and the other
 * four members follow in sequence from 1.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EHeroType")]
  public enum EHeroType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"HT_None", Value=0)]
    HT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HT_Role", Value=1)]
    HT_Role = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HT_Monster", Value=2)]
    HT_Monster = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HT_Robot", Value=3)]
    HT_Robot = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"HT_SwordArena", Value=4)]
    HT_SwordArena = 4
  }
  
}
