/*
 * Protobuf-net enum of manufacture kinds. Values 0 to 2 hold the none, book fragment and elite
 * entries, and the exchange kinds take 10 to 14.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EManufactureType")]
  public enum EManufactureType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"MT_None", Value=0)]
    MT_None = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_BookFragment", Value=1)]
    MT_BookFragment = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"MT_Elite", Value=2)]
    MT_Elite = 2,

    /// <summary>
    /// Values 3 to 9 are unused. Every MT_ExchangeFor member lies in 10 to 14, so that range covers
    /// exactly the exchange kinds.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MT_ExchangeForEquip", Value=10)]
    MT_ExchangeForEquip = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MT_ExchangeForWarriorCard", Value=11)]
    MT_ExchangeForWarriorCard = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MT_ExchangeForGlory", Value=12)]
    MT_ExchangeForGlory = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MT_ExchangeForActivity", Value=13)]
    MT_ExchangeForActivity = 13,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MT_ExchangeForOther", Value=14)]
    MT_ExchangeForOther = 14
  }
  
}
