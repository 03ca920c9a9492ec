/*
 * Protobuf-net enum for a fight reason. Each ProtoEnum Value is the integer sent on the wire, and
 * EFS_None at zero is the C# default.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EFightReason")]
  public enum EFightReason
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFS_None", Value=0)]
    EFS_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFS_Carom", Value=1)]
    EFS_Carom = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFS_Pursuit", Value=2)]
    EFS_Pursuit = 2
  }
  
}
