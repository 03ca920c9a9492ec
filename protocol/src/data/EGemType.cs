/*
 * Protobuf-net enum of gem kinds numbered 0 to 4 without gaps. GT_None at zero is the default, so
 * an unassigned variable of this type reads as GT_None.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EGemType")]
  public enum EGemType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"GT_None", Value=0)]
    GT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GT_Prop", Value=1)]
    GT_Prop = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GT_Skill", Value=2)]
    GT_Skill = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GT_ChangeSkill", Value=3)]
    GT_ChangeSkill = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"GT_Status", Value=4)]
    GT_Status = 4
  }
  
}
