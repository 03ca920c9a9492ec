/*
 * Protobuf-net enum of quality tiers numbered 0 to 5, from IQ_NONE through IQ_GOLDEN. Comparing
 * the integer values orders the tiers as declared, with white lowest and golden highest.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EItemQuality")]
  public enum EItemQuality
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"IQ_NONE", Value=0)]
    IQ_NONE = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IQ_WHITE", Value=1)]
    IQ_WHITE = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IQ_GREEN", Value=2)]
    IQ_GREEN = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IQ_BLUE", Value=3)]
    IQ_BLUE = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IQ_PURPLE", Value=4)]
    IQ_PURPLE = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IQ_GOLDEN", Value=5)]
    IQ_GOLDEN = 5
  }
  
}
