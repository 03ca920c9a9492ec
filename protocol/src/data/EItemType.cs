/*
 * Protobuf-net enum of item kinds laid out in blocks of ten. Each kind sits on a multiple of ten,
 * and where a fragment exists it takes the next number, as with IT_Card 30 and IT_CardFragment 31.
 * IT_Gem at 60 has no fragment value. The values from 100 to 106 are single kinds without
 * fragments.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EItemType")]
  public enum EItemType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_None", Value=0)]
    IT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_OrdinaryItem", Value=1)]
    IT_OrdinaryItem = 1,
    
    /// <summary>
    /// Values 2 to 9 are unused. This block starts the pairs of a kind at a multiple of ten and its
    /// fragment one above.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"IT_Equip", Value=10)]
    IT_Equip = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_EquipFragment", Value=11)]
    IT_EquipFragment = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_Skill", Value=20)]
    IT_Skill = 20,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_SkillFragment", Value=21)]
    IT_SkillFragment = 21,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_Card", Value=30)]
    IT_Card = 30,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_CardFragment", Value=31)]
    IT_CardFragment = 31,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_OrgAir", Value=40)]
    IT_OrgAir = 40,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_OrgAirFragment", Value=41)]
    IT_OrgAirFragment = 41,
    
    [global::ProtoBuf.ProtoEnum(Name=@"IT_FormBook", Value=50)]
    IT_FormBook = 50,

    [global::ProtoBuf.ProtoEnum(Name=@"IT_FormBookFragment", Value=51)]
    IT_FormBookFragment = 51,

    /// <summary>
    /// IT_Gem stands alone, since 61 has no member. The next block starts at IT_Words 70.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"IT_Gem", Value=60)]
    IT_Gem = 60,

    [global::ProtoBuf.ProtoEnum(Name=@"IT_Words", Value=70)]
    IT_Words = 70,

    [global::ProtoBuf.ProtoEnum(Name=@"IT_WordsFragment", Value=71)]
    IT_WordsFragment = 71,

    /// <summary>
    /// Values 72 to 99 are unused. From here on, members are numbered one apart with no fragment
    /// pairing.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"IT_Box", Value=100)]
    IT_Box = 100,

    [global::ProtoBuf.ProtoEnum(Name=@"IT_Key", Value=101)]
    IT_Key = 101,

    [global::ProtoBuf.ProtoEnum(Name=@"IT_Horn", Value=102)]
    IT_Horn = 102,

    [global::ProtoBuf.ProtoEnum(Name=@"IT_ChangeName", Value=103)]
    IT_ChangeName = 103,

    [global::ProtoBuf.ProtoEnum(Name=@"IT_ChangeIcon", Value=104)]
    IT_ChangeIcon = 104,

		[global::ProtoBuf.ProtoEnum(Name=@"IT_Usable", Value=105)]
		IT_Usable = 105,

		[global::ProtoBuf.ProtoEnum(Name=@"IT_SpecialBox", Value=106)]
		IT_SpecialBox = 106
  }

}
