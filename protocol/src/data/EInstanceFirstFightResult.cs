/*
 * Protobuf-net enum with three values. IFFR_NoInterfere at zero is the default, with IFFR_Win at 1
 * and IFFR_Lose at 2 as the two explicit results.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EInstanceFirstFightResult")]
  public enum EInstanceFirstFightResult
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFFR_NoInterfere", Value=0)]
    IFFR_NoInterfere = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFFR_Win", Value=1)]
    IFFR_Win = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFFR_Lose", Value=2)]
    IFFR_Lose = 2
  }
  
}
