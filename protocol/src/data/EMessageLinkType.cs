/*
 * Protobuf-net enum of link kinds in a message. MLT_None at zero is the default, and the named
 * kinds take 2 through 7.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EMessageLinkType")]
  public enum EMessageLinkType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"MLT_None", Value=0)]
    MLT_None = 0,
    
    /// <summary>
    /// Value 1 has no member, so numbering resumes at 2 with MLT_Emotion.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MLT_Emotion", Value=2)]
    MLT_Emotion = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MLT_TemplateItem", Value=3)]
    MLT_TemplateItem = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MLT_Equip", Value=4)]
    MLT_Equip = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MLT_WarriorCard", Value=5)]
    MLT_WarriorCard = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MLT_Map", Value=6)]
    MLT_Map = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"MLT_Skill", Value=7)]
    MLT_Skill = 7
  }
  
}
