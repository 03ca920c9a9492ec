/*
 * Protobuf-net enum with three values. IFFWL_NoInterfere at zero is the default, with IFFWL_Loot
 * at 1 and IFFWL_NoLoot at 2 as the explicit outcomes.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EInstanceFirstWinLoot")]
  public enum EInstanceFirstWinLoot
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFFWL_NoInterfere", Value=0)]
    IFFWL_NoInterfere = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFFWL_Loot", Value=1)]
    IFFWL_Loot = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFFWL_NoLoot", Value=2)]
    IFFWL_NoLoot = 2
  }
  
}
