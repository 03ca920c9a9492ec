/*
 * Defines the recharge template codes for protocol data, serialized by protobuf-net as the
 * explicit numbers 1 to 7.
 */
namespace data
{
  [global::ProtoBuf.ProtoContract(Name = @"ERechargeTemplate")]
  public enum ERechargeTemplate
  {
            
    /// <summary>
    /// Numbering starts at 1, so the C# default of 0 for an unset field of this type matches no
    /// named member, and Enum.IsDefined returns false for it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"RechargeTemplateType_1", Value = 1)]
    RechargeTemplateType_1 = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RechargeTemplateType_2", Value = 2)]
    RechargeTemplateType_2 = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RechargeTemplateType_3", Value = 3)]
    RechargeTemplateType_3 = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RechargeTemplateType_4", Value = 4)]
    RechargeTemplateType_4 = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RechargeTemplateType_5", Value = 5)]
    RechargeTemplateType_5 = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RechargeTemplateType_6", Value = 6)]
    RechargeTemplateType_6 = 6,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RechargeTemplateType_7", Value = 7)]
    RechargeTemplateType_7 = 7
  }

}
