namespace data
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::ProtoBuf.ProtoContract(Name=@"EParamAwardType")]
  public enum EParamAwardType
  {
    
    /// <summary>
    /// Protobuf-net enum of award parameter kinds numbered 0 to 17 in sequence, with PAT_None at
    /// zero as the default. Two kinds also have a Buff form placed further down the list.
    /// PAT_ActionForce 7 pairs with PAT_ActionForceBuff 14, and PAT_AuthenticAir 8 pairs with
    /// PAT_AuthenticAirBuff 15. In both pairs the Buff value lies 7 above its base.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_None", Value=0)]
    PAT_None = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_Exp", Value=1)]
    PAT_Exp = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_Prestige", Value=2)]
    PAT_Prestige = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_Wisdom", Value=3)]
    PAT_Wisdom = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_Coin", Value=4)]
    PAT_Coin = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_Gold", Value=5)]
    PAT_Gold = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_VipExp", Value=6)]
    PAT_VipExp = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_ActionForce", Value=7)]
    PAT_ActionForce = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_AuthenticAir", Value=8)]
    PAT_AuthenticAir = 8,
    
    /// <summary>
    /// The three gem kinds take 9, 10 and 11, in the order blue, purple, orange.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_BlueGem", Value=9)]
    PAT_BlueGem = 9,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_PurpleGem", Value=10)]
    PAT_PurpleGem = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_OrangeGem", Value=11)]
    PAT_OrangeGem = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_SoulStone", Value=12)]
    PAT_SoulStone = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_TotalRecharge", Value=13)]
    PAT_TotalRecharge = 13,
    
    /// <summary>
    /// PAT_ActionForceBuff is 14, which is PAT_ActionForce 7 plus 7.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_ActionForceBuff", Value=14)]
    PAT_ActionForceBuff = 14,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_AuthenticAirBuff", Value=15)]
    PAT_AuthenticAirBuff = 15,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_IntensifyPoints", Value=16)]
    PAT_IntensifyPoints = 16,
    
    /// <summary>
    /// PAT_LaudPoints is the highest value, 17. A new member added after it would take 18.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PAT_LaudPoints", Value=17)]
    PAT_LaudPoints = 17
  }
  
}
