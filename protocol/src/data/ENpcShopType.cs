namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  /// <summary>
  /// Zero here is a real shop tier, ENpcShop_Low, not a none value. An unset field therefore reads
  /// as the low shop.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ENpcShopType")]
  public enum ENpcShopType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"ENpcShop_Low", Value=0)]
    ENpcShop_Low = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"ENpcShop_High", Value=1)]
    ENpcShop_High = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"ENpcShop_Super", Value=2)]
    ENpcShop_Super = 2,
    
    /// <summary>
    /// No shop. Not a wire value (zero is ENpcShop_Low); callers compare against it to skip an
    /// empty entry.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ENpcShop_None", Value=-1)]
    ENpcShop_None = -1
  }
  
}
