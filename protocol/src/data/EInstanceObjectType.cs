/*
 * Protobuf-net enum of instance object kinds numbered 0 to 3 in sequence. IOT_None at zero is the
 * value of an unassigned variable of this type.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EInstanceObjectType")]
  public enum EInstanceObjectType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"IOT_None", Value=0)]
    IOT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IOT_Monster", Value=1)]
    IOT_Monster = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IOT_Gift", Value=2)]
    IOT_Gift = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IOT_Adventure", Value=3)]
    IOT_Adventure = 3
  }
  
}
