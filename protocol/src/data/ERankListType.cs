/*
 * Defines the rank-list category codes for protocol data, serialized by protobuf-net as the
 * explicit numbers 0 to 5. Zero is also the C# default for an unset field.
 */
namespace data
{
  /// <summary>
  /// The attribute Name strings repeat the identifiers, and the Values repeat the initializers; the
  /// two must stay in step.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ERankListType")]
  public enum ERankListType
  {
            
    [global::ProtoBuf.ProtoEnum(Name = @"RLT_None", Value = 0)]
    RLT_None = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RLT_FightCapacity", Value = 1)]
    RLT_FightCapacity = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RLT_Level", Value = 2)]
    RLT_Level = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RLT_LunJian", Value = 3)]
    RLT_LunJian = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RLT_GangForce", Value = 4)]
    RLT_GangForce = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RLT_Celebrity", Value = 5)]
    RLT_Celebrity = 5
  }

}
