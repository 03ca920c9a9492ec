/*
 * Protobuf-net enum of three formation relation values. Each attribute repeats its member's own
 * name and number, and FR_None at zero is the default.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EFormationRelation")]
  public enum EFormationRelation
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"FR_None", Value=0)]
    FR_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FR_Increase", Value=1)]
    FR_Increase = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FR_Decrease", Value=2)]
    FR_Decrease = 2
  }
  
}
