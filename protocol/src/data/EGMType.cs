/*
 * Protobuf-net enum with values 0, 1 and 2, plus a separate 100 for GMT_GM. The range from 3 to 99
 * has no named member.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EGMType")]
  public enum EGMType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"GMT_None", Value=0)]
    GMT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GMT_ConnonPlayer", Value=1)]
    GMT_ConnonPlayer = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GMT_InnerPlayer", Value=2)]
    GMT_InnerPlayer = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GMT_GM", Value=100)]
    GMT_GM = 100
  }
  
}
