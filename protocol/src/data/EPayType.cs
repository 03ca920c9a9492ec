/*
 * Protobuf-net enum of payment kinds numbered 0 to 2. PayType_None at zero is the default, with
 * the item and action purchases at 1 and 2.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EPayType")]
  public enum EPayType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PayType_None", Value=0)]
    PayType_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PayType_BuyItem", Value=1)]
    PayType_BuyItem = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PayType_BuyAction", Value=2)]
    PayType_BuyAction = 2
  }
  
}
