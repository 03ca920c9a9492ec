/*
 * Protobuf-net enum numbered 1 to 4 with no zero member. The C# default value 0 therefore matches
 * none of the named gift types.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EGiftType")]
  public enum EGiftType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"EGT_Level", Value=1)]
    EGT_Level = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EGT_Prestige", Value=2)]
    EGT_Prestige = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EGT_VIP", Value=3)]
    EGT_VIP = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EGT_NewServer", Value=4)]
    EGT_NewServer = 4
  }
  
}
