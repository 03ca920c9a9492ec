/*
 * Protobuf-net enum of twelve values, 0 to 11 with no gaps. Each non-zero member names a card rule
 * by color (green, blue, purple) and kind (random, related, repeated, composed skill). Values are
 * not grouped by color: blue uses 1, 2, 8 and 10, so no single numeric range selects one color.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EInnFakeRandomRegulationType")]
  public enum EInnFakeRandomRegulationType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_None", Value=0)]
    IFRRT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RandomBlueCard", Value=1)]
    IFRRT_RandomBlueCard = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RelatedBlueCard", Value=2)]
    IFRRT_RelatedBlueCard = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RelatedPurpleCard", Value=3)]
    IFRRT_RelatedPurpleCard = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RepeatedPurpleCard", Value=4)]
    IFRRT_RepeatedPurpleCard = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RandomPurpleCard", Value=5)]
    IFRRT_RandomPurpleCard = 5,
    
    /// <summary>
    /// Green values are scattered too: 6 here, 7 for the composed skill green card and 11 at the
    /// end.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RandomGreenCard", Value=6)]
    IFRRT_RandomGreenCard = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_ComposedSkillGreenCard", Value=7)]
    IFRRT_ComposedSkillGreenCard = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_ComposedSkillBlueCard", Value=8)]
    IFRRT_ComposedSkillBlueCard = 8,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_ComposedSkillPurpleCard", Value=9)]
    IFRRT_ComposedSkillPurpleCard = 9,
    
    /// <summary>
    /// This member is numbered 10, after the composed skill run 7 to 9, far from the other blue
    /// values 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RepeatedBlueCard", Value=10)]
    IFRRT_RepeatedBlueCard = 10,
    
    /// <summary>
    /// This is the highest value. Purple members hold 3, 4, 5 and 9.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"IFRRT_RelatedGreenCard", Value=11)]
    IFRRT_RelatedGreenCard = 11
  }
  
}
