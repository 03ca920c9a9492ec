/*
 * Protobuf-net enum of instance kinds numbered 0 to 3 in sequence. InstanceType_None at zero is
 * the default, followed by the normal, hard and hero kinds.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EInstanceType")]
  public enum EInstanceType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"InstanceType_None", Value=0)]
    InstanceType_None = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"InstanceType_Normal", Value=1)]
    InstanceType_Normal = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"InstanceType_Hard", Value=2)]
    InstanceType_Hard = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"InstanceType_Hero", Value=3)]
    InstanceType_Hero = 3
  }

}
