/*
 * Protobuf-net enum of gift kinds numbered 0 to 5 in sequence, with EHGT_None at zero as the
 * default.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EHttpGiftType")]
  public enum EHttpGiftType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"EHGT_None", Value=0)]
    EHGT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EHGT_Normal", Value=1)]
    EHGT_Normal = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EHGT_CD_Key", Value=2)]
    EHGT_CD_Key = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EHGT_Date", Value=3)]
    EHGT_Date = 3,
    
    /// <summary>
    /// EHGT_Invite_Key_Create and EHGT_Invite_Key are separate values, 4 and 5, so a switch on this
    /// type must handle each one.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EHGT_Invite_Key_Create", Value=4)]
    EHGT_Invite_Key_Create = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EHGT_Invite_Key", Value=5)]
    EHGT_Invite_Key = 5
  }
  
}
