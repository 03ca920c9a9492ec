/*
 * Defines protobuf-net codes 0 to 2 naming role variables; the C# default 0 is RV_DT_None.
 */
namespace data
{
  [global::ProtoBuf.ProtoContract(Name = @"ERoleDailyTimingRecoverVars")]
  public enum ERoleDailyTimingRecoverVars
  {
            
    [global::ProtoBuf.ProtoEnum(Name = @"RV_DT_None", Value = 0)]
    RV_DT_None = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RV_DT_ActionForceBuff", Value = 1)]
    RV_DT_ActionForceBuff = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RV_DT_AuthenticAirBuff", Value = 2)]
    RV_DT_AuthenticAirBuff = 2
  }

}
