/*
 * Protobuf-net enum of three inn kinds numbered 1 to 3 with no zero member. The C# default value 0
 * therefore names none of them.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EInnType")]
  public enum EInnType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"EIT_Normal", Value=1)]
    EIT_Normal = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EIT_Middle", Value=2)]
    EIT_Middle = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EIT_Final", Value=3)]
    EIT_Final = 3
  }
  
}
