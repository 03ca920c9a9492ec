/*
 * Declares a protobuf-serialized role job enumeration. Each member's wire name and number match
 * its C# name and value.
 */
namespace data
{
  
  [global::ProtoBuf.ProtoContract(Name=@"ERoleJob")]
  public enum ERoleJob
  {
    
    /// <summary>
    /// Zero is the default protobuf-net gives an unset enum field, so such a field reads as
    /// RJ_None.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RJ_None", Value=0)]
    RJ_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RJ_BingDao", Value=1)]
    RJ_BingDao = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RJ_CiKe", Value=2)]
    RJ_CiKe = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RJ_QiZong", Value=3)]
    RJ_QiZong = 3,
  }
  
}
