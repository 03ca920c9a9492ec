/*
 * Protobuf enum of timed recover role variables: RV_TIMED_None at zero, then two entries numbered
 * 1 and 2.
 */
namespace data
{
  
  [global::ProtoBuf.ProtoContract(Name=@"ERoleTimedRecoverVars")]
  public enum ERoleTimedRecoverVars
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_TIMED_None", Value=0)]
    RV_TIMED_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_TIMED_ActionForce", Value=1)]
    RV_TIMED_ActionForce = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_TIMED_AuthenticAir", Value=2)]
    RV_TIMED_AuthenticAir = 2,
  }
  
}
