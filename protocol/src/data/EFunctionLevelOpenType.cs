/*
 * Protobuf-net enum whose members are grouped by name prefix (Form, Dizi, Equip, MainUI, Property,
 * NpcShop). They are numbered 0 to 21 with no gaps and no repeats, though not in declaration
 * order. The integer, not the position, is what goes on the wire. Moving a member leaves the data
 * unchanged, but renumbering one changes how received values map to names.
 */
namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EFunctionLevelOpenType")]
  public enum EFunctionLevelOpenType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_None", Value=0)]
    EFLOT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Form_FormBook", Value=1)]
    EFLOT_Form_FormBook = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Form_AssistWarrior", Value=2)]
    EFLOT_Form_AssistWarrior = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Form_Words", Value=3)]
    EFLOT_Form_Words = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Dizi_YuanFen", Value=4)]
    EFLOT_Dizi_YuanFen = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Dizi_PeiYang", Value=5)]
    EFLOT_Dizi_PeiYang = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Dizi_JingMai", Value=6)]
    EFLOT_Dizi_JingMai = 6,
    
    /// <summary>
    /// This member is declared among the Dizi members but numbered 16, above the MainUI values 13
    /// to 15. Because 16 is used here, the MainUI run continues at 17 below.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Dizi_ShengXin", Value=16)]
    EFLOT_Dizi_ShengXin = 16,
    
    /// <summary>
    /// Numbering picks up at 7 after the out-of-order 16 above, so the Equip group holds 7 to 9.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Equip_QiangHua", Value=7)]
    EFLOT_Equip_QiangHua = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Equip_ChongZhu", Value=8)]
    EFLOT_Equip_ChongZhu = 8,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Equip_XiangQian", Value=9)]
    EFLOT_Equip_XiangQian = 9,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_MainUI_LveDuo", Value=10)]
    EFLOT_MainUI_LveDuo = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_MainUI_LunJian", Value=11)]
    EFLOT_MainUI_LunJian = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_Property_Title", Value=12)]
    EFLOT_Property_Title = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_MainUI_XiaoZhuShou", Value=13)]
    EFLOT_MainUI_XiaoZhuShou = 13,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_MainUI_ChouJiang", Value=14)]
    EFLOT_MainUI_ChouJiang = 14,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_MainUI_SignIn", Value=15)]
    EFLOT_MainUI_SignIn = 15,
    
    /// <summary>
    /// Value 16 is skipped here because EFLOT_Dizi_ShengXin already holds it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_MainUI_Slaver", Value=17)]
    EFLOT_MainUI_Slaver = 17,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFLOT_MainUI_Refine", Value=18)]
    EFLOT_MainUI_Refine = 18,
    
    /// <summary>
    /// The last three members use the EFNpcShop prefix rather than EFLOT and take 19 to 21. These
    /// values are distinct from ENpcShopType, whose wire values run 0 to 2.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EFNpcShop_Normal", Value=19)]
    EFNpcShop_Normal = 19,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFNpcShop_Hard", Value=20)]
    EFNpcShop_Hard = 20,
    
    [global::ProtoBuf.ProtoEnum(Name=@"EFNpcShop_Super", Value=21)]
    EFNpcShop_Super = 21
  }
  
}
