/*
 * Defines the numeric platform codes used in protocol data, mapped for protobuf-net so that each
 * member is written as its explicit number. Every ProtoEnum attribute repeats its member's
 * identifier as Name and its C# initializer as Value, which keeps the schema names and the C#
 * names aligned. The codes run without gaps from 0 to 58 in declaration order, so the next free
 * code is 59.
 */
namespace data
{
  /// <summary>
  /// The contract Name, not the C# type name, is the schema name protobuf-net uses for this enum,
  /// so renaming the type leaves the schema name unchanged while editing this string changes it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"EPlatformType")]
  public enum EPlatformType
  {
            
    /// <summary>
    /// Zero is also the C# default, so an uninitialised field of this type or
    /// default(EPlatformType) reads as PT_None.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PT_None", Value = 0)]
    PT_None = 0,
            
    /// <summary>
    /// Only the number goes on the wire, so no Value here may change or be handed to another member
    /// once data uses it. For example, renumbering this member from 1 to 59 would make every stored
    /// 1 decode as whatever member then held 1, or as an unnamed value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Test", Value = 1)]
    PT_Test = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_AppStore", Value = 2)]
    PT_AppStore = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_91", Value = 3)]
    PT_91 = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Fast", Value = 4)]
    PT_Fast = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Facebook", Value = 5)]
    PT_Facebook = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Twitter", Value = 6)]
    PT_Twitter = 6,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_QQ", Value = 7)]
    PT_QQ = 7,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_DJ", Value = 8)]
    PT_DJ = 8,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_GF", Value = 9)]
    PT_GF = 9,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_UC", Value = 10)]
    PT_UC = 10,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_PP", Value = 11)]
    PT_PP = 11,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Rekoo", Value = 12)]
    PT_Rekoo = 12,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_TongBuTui", Value = 13)]
    PT_TongBuTui = 13,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_ChangYou", Value = 14)]
    PT_ChangYou = 14,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_FastUse", Value = 15)]
    PT_FastUse = 15,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YouMi", Value = 16)]
    PT_YouMi = 16,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_OPPO", Value = 17)]
    PT_OPPO = 17,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_360", Value = 18)]
    PT_360 = 18,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_I4", Value = 19)]
    PT_I4 = 19,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_ITools", Value = 20)]
    PT_ITools = 20,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_XY", Value = 21)]
    PT_XY = 21,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_HM", Value = 22)]
    PT_HM = 22,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YmAppStore", Value = 23)]
    PT_YmAppStore = 23,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_BDDK", Value = 24)]
    PT_BDDK = 24,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_WKJ", Value = 25)]
    PT_WKJ = 25,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_XM", Value = 26)]
    PT_XM = 26,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_HW", Value = 27)]
    PT_HW = 27,
            
    /// <summary>
    /// This member and the one at 42 have names that differ only in letter case. C# treats them as
    /// two distinct members, but a case-insensitive lookup such as Enum.Parse with ignoreCase set
    /// cannot tell which one was meant.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PT_VIVO", Value = 28)]
    PT_VIVO = 28,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_MZ", Value = 29)]
    PT_MZ = 29,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YYB", Value = 30)]
    PT_YYB = 30,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_3GMH", Value = 31)]
    PT_3GMH = 31,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_JL", Value = 32)]
    PT_JL = 32,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_JF", Value = 33)]
    PT_JF = 33,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_MMY", Value = 34)]
    PT_MMY = 34,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_KP", Value = 35)]
    PT_KP = 35,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_LX", Value = 36)]
    PT_LX = 36,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_OW", Value = 37)]
    PT_OW = 37,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YM_DEMO", Value = 38)]
    PT_YM_DEMO = 38,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Baidu", Value = 39)]
    PT_Baidu = 39,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_4399", Value = 40)]
    PT_4399 = 40,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_HuaWei", Value = 41)]
    PT_HuaWei = 41,
            
    /// <summary>
    /// See the member at 28, whose name differs from this one only in letter case; match names
    /// case-sensitively when converting from text.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Vivo", Value = 42)]
    PT_Vivo = 42,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_MeiZu", Value = 43)]
    PT_MeiZu = 43,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_KuPai", Value = 44)]
    PT_KuPai = 44,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_LianXiang", Value = 45)]
    PT_LianXiang = 45,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_JinLi", Value = 46)]
    PT_JinLi = 46,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_37", Value = 47)]
    PT_37 = 47,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_AnZhi", Value = 48)]
    PT_AnZhi = 48,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_49", Value = 49)]
    PT_49 = 49,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YingYongHui", Value = 50)]
    PT_YingYongHui = 50,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_PPS", Value = 51)]
    PT_PPS = 51,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_WanDouJia", Value = 52)]
    PT_WanDouJia = 52,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_XunLei", Value = 53)]
    PT_XunLei = 53,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_Sina", Value = 54)]
    PT_Sina = 54,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YmIosNewCmgc", Value = 55)]
    PT_YmIosNewCmgc = 55,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YmAndroidApp", Value = 56)]
    PT_YmAndroidApp = 56,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YmAndroidAppNewCmgc", Value = 57)]
    PT_YmAndroidAppNewCmgc = 57,
            
    /// <summary>
    /// This is the last member, so it has no trailing comma. Adding a member means adding a comma
    /// here and giving the new member 59 in both the attribute Value and the initializer, and the
    /// two must stay equal.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PT_YmHtml5NewCmgc", Value = 58)]
    PT_YmHtml5NewCmgc = 58
  }

}
