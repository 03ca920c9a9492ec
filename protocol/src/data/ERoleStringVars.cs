/*
 * Protobuf enum keying a role's string variables. Every entry repeats its C# name and number in
 * its ProtoEnum attribute, so the wire form matches the code.
 */
namespace data
{
  
  [global::ProtoBuf.ProtoContract(Name=@"ERoleStringVars")]
  public enum ERoleStringVars
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_None", Value=0)]
    RV_STR_None = 0,
    
    /// <summary>
    /// Values are sparse: 1 and 3 through 98 have no member, so code cannot walk this enum as a
    /// dense range from zero.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_Icon", Value=2)]
    RV_STR_Icon = 2,
    
    /// <summary>
    /// This is the only entry between the low group and the run starting at 100.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_exp", Value=99)]
    RV_STR_exp = 99,
    
    /// <summary>
    /// From here the values form one unbroken run, 100 through 113, each one more than the last.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_PlatformId", Value=100)]
    RV_STR_PlatformId = 100,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_Province", Value=101)]
    RV_STR_Province = 101,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_CreateIP", Value=102)]
    RV_STR_CreateIP = 102,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_InviterPlatformId", Value=103)]
    RV_STR_InviterPlatformId = 103,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_LastServer", Value=104)]
    RV_STR_LastServer = 104,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_LastMac", Value=105)]
    RV_STR_LastMac = 105,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_Imei", Value=106)]
    RV_STR_Imei = 106,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_Device", Value=107)]
    RV_STR_Device = 107,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_LastLoginIP", Value=108)]
    RV_STR_LastLoginIP = 108,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_CreateServer", Value=109)]
    RV_STR_CreateServer = 109,
    
    /// <summary>
    /// A new entry must take a number no existing member uses. Changing an existing number would
    /// make previously encoded values decode as a different member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_TextSignature", Value=110)]
    RV_STR_TextSignature = 110,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_VoiceSignature", Value=111)]
    RV_STR_VoiceSignature = 111,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_InviteCode", Value=112)]
    RV_STR_InviteCode = 112,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RV_STR_OtherInviteCode", Value=113)]
    RV_STR_OtherInviteCode = 113,
  }
  
}
