/*
 * Protobuf enum of limited integer role variables, currently holding only its zero entry.
 */
namespace data
{
  
  [global::ProtoBuf.ProtoContract(Name=@"ERoleLimitedIntVars")]
  public enum ERoleLimitedIntVars
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_LIMITED_INT_None", Value=0)]
    RV_LIMITED_INT_None = 0,
  }
  
}
