/*
 * Protobuf-net enum with a single member, GSI_NONE at zero, which is the default value.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EGameSettingIds")]
  public enum EGameSettingIds
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"GSI_NONE", Value=0)]
    GSI_NONE = 0
  }
  
}
