/*
 * Protobuf enum naming the kinds of role variable collections. Its six values run contiguously
 * from 1 through 6, and no member is defined for 0.
 */
namespace data
{
  
  [global::ProtoBuf.ProtoContract(Name=@"ERolePropTypes")]
  public enum ERolePropTypes
  {
    
    /// <summary>
    /// Numbering starts at 1, so a zero value matches no member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RolePropTypes_StringVars", Value=1)]
    RolePropTypes_StringVars = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RolePropTypes_IntVars", Value=2)]
    RolePropTypes_IntVars = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RolePropTypes_LimitedIntVars", Value=3)]
    RolePropTypes_LimitedIntVars = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RolePropTypes_TimedVars", Value=4)]
    RolePropTypes_TimedVars = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RolePropTypes_DailyVars", Value=5)]
    RolePropTypes_DailyVars = 5,
    
    /// <summary>
    /// The ProtoEnum Value attributes must stay equal to the C# values, or encoded data will map to
    /// different members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RolePropTypes_DailyTimingRecoverVars", Value=6)]
    RolePropTypes_DailyTimingRecoverVars = 6,
  }
  
}
