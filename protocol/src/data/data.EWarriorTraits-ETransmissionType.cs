/*
 * Declares the enumerations that are serialized with protobuf-net: a data namespace for game-state
 * values and a protocol namespace for message categories. Each enum has a ProtoContract attribute
 * and each member a ProtoEnum attribute. protobuf-net writes a member as the integer given in
 * Value, and the Name text is what appears in a schema built from these types. Both ends of a
 * stream must map the same numbers to the same members, so renumbering or reusing a value changes
 * what previously written data decodes to. There is no logic or state here, and the Messages
 * regions in both namespaces are empty.
 */
using System;
using ProtoBuf;
namespace data
{
    #region Enum Types::
	#region Enum EWarriorTraits::
    /// <summary>
    /// Values 1 to 5 are single names. Values 6 to 15 are the ten pairings of those five, in index
    /// order: (1,2)=6, (1,3)=7, (1,4)=8, (1,5)=9, (2,3)=10, (2,4)=11, (2,5)=12, (3,4)=13, (3,5)=14,
    /// (4,5)=15.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EWarriorTraits")]
    public enum EWarriorTraits
    {
        
        /// <summary>
        /// Zero is the CLR default for any enum, so an enum field that was never assigned holds
        /// this member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_None", Value=0)]
        WarriorTrait_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_WaiGong", Value=1)]
        WarriorTrait_WaiGong = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_NeiGong", Value=2)]
        WarriorTrait_NeiGong = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_QingGong", Value=3)]
        WarriorTrait_QingGong = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_GenGu", Value=4)]
        WarriorTrait_GenGu = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_QiXue", Value=5)]
        WarriorTrait_QiXue = 5,
        
        /// <summary>
        /// Pair members are numbered in sequence, not built from bits. WaiGong (1) OR NeiGong (2)
        /// gives 3, which is QingGong, not WaiGong_NeiGong (6). Bitwise tests such as HasFlag
        /// therefore give wrong answers on this type.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_WaiGong_NeiGong", Value=6)]
        WarriorTrait_WaiGong_NeiGong = 6,
        
        /// <summary>
        /// The Name string here matches the member identifier letter for letter. A schema-based
        /// peer sees this Name, so the attribute text must stay as it is, even if the member is
        /// renamed in C#.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_WaiGong_QingGon", Value=7)]
        WarriorTrait_WaiGong_QingGon = 7,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_WaiGong_GenGu", Value=8)]
        WarriorTrait_WaiGong_GenGu = 8,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_WaiGong_QiXue", Value=9)]
        WarriorTrait_WaiGong_QiXue = 9,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_NeiGong_QingGong", Value=10)]
        WarriorTrait_NeiGong_QingGong = 10,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_NeiGong_GenGu", Value=11)]
        WarriorTrait_NeiGong_GenGu = 11,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_NeiGong_QiXue", Value=12)]
        WarriorTrait_NeiGong_QiXue = 12,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_QingGong_GenGu", Value=13)]
        WarriorTrait_QingGong_GenGu = 13,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_QingGong_QiXue", Value=14)]
        WarriorTrait_QingGong_QiXue = 14,
        
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorTrait_GenGu_QiXue", Value=15)]
        WarriorTrait_GenGu_QiXue = 15,
    }

    #endregion
    
	#region Enum EWrestSlotExpLevel::
    /// <summary>
    /// The numbers do not follow the order of the names: Safe is 1, and Worst, Better and Best are
    /// 2, 3 and 4. A numeric comparison therefore ranks Safe below Worst, and any ordering logic
    /// must map members explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EWrestSlotExpLevel")]
    public enum EWrestSlotExpLevel
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ESEL_None", Value=0)]
        ESEL_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ESEL_Safe", Value=1)]
        ESEL_Safe = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ESEL_Worst", Value=2)]
        ESEL_Worst = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ESEL_Better", Value=3)]
        ESEL_Better = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ESEL_Best", Value=4)]
        ESEL_Best = 4,
    }

    #endregion
    
	#region Enum EZillinareChooseMod::
    /// <summary>
    /// Fight, Escape and Bribe here (1 to 3) line up by name with the Win/Lost/Escape/Bribe
    /// outcomes in EZillinareRewardNotifyType. The numbers differ between the two enums, so a value
    /// must be translated by member, not cast from one type to the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EZillinareChooseMod")]
    public enum EZillinareChooseMod
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_None", Value=0)]
        ZCM_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_Fight", Value=1)]
        ZCM_Fight = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_Escape", Value=2)]
        ZCM_Escape = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_Bribe", Value=3)]
        ZCM_Bribe = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_GetReward", Value=4)]
        ZCM_GetReward = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_Friend", Value=5)]
        ZCM_Friend = 5,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_PlayerFight", Value=6)]
        ZCM_PlayerFight = 6,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZCM_PlayerPK", Value=7)]
        ZCM_PlayerPK = 7,
    }

    #endregion
    
	#region Enum EZillinareEventType::
    /// <summary>
    /// Each member is a separate event kind with its own number from 1 to 5. Zero marks the absence
    /// of an event.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EZillinareEventType")]
    public enum EZillinareEventType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZET_None", Value=0)]
        ZET_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZET_MoveForward", Value=1)]
        ZET_MoveForward = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZET_MoveBackward", Value=2)]
        ZET_MoveBackward = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZET_AddRollTimes", Value=3)]
        ZET_AddRollTimes = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZET_ToBeginning", Value=4)]
        ZET_ToBeginning = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZET_ChangeLoot", Value=5)]
        ZET_ChangeLoot = 5,
    }

    #endregion
    
	#region Enum EZillinareRewardNotifyType::
    /// <summary>
    /// The monster outcomes (3 to 6) and the treasure outcomes (7 to 10) use the same Win, Lost,
    /// Escape, Bribe order. For example, MonsterFightEscape 5 plus 4 is TreasureFightEscape 9. The
    /// offset holds only because the members are listed this way, and inserting a value would shift
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EZillinareRewardNotifyType")]
    public enum EZillinareRewardNotifyType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_None", Value=0)]
        ZRNT_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_PassByBeginning", Value=1)]
        ZRNT_PassByBeginning = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_CommonSpot", Value=2)]
        ZRNT_CommonSpot = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_MonsterFightWin", Value=3)]
        ZRNT_MonsterFightWin = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_MonsterFightLost", Value=4)]
        ZRNT_MonsterFightLost = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_MonsterFightEscape", Value=5)]
        ZRNT_MonsterFightEscape = 5,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_MonsterFightBribe", Value=6)]
        ZRNT_MonsterFightBribe = 6,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_TreasureFightWin", Value=7)]
        ZRNT_TreasureFightWin = 7,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_TreasureFightLost", Value=8)]
        ZRNT_TreasureFightLost = 8,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_TreasureFightEscape", Value=9)]
        ZRNT_TreasureFightEscape = 9,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_TreasureFightBribe", Value=10)]
        ZRNT_TreasureFightBribe = 10,
        
        /// <summary>
        /// This member has no monster counterpart, so the offset of 4 between the two groups covers
        /// only the four shared outcomes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_TreasureFightNotEncounter", Value=11)]
        ZRNT_TreasureFightNotEncounter = 11,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_Friend", Value=12)]
        ZRNT_Friend = 12,
        
        /// <summary>
        /// Player fights have only an Escape outcome in this enum. Wins or losses against players
        /// are not listed here, although EZillinareChooseMod has PlayerFight and PlayerPK choices.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ZRNT_PlayerFightEscape", Value=13)]
        ZRNT_PlayerFightEscape = 13,
    }

    #endregion
    
	#region Enum EZillinareSpotState::
    /// <summary>
    /// Idle is 5 and NeedChosePlayerFighter is 6, so the numbers do not group the members that
    /// start with Need. Code that tests for them must list members explicitly instead of using a
    /// numeric range.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EZillinareSpotState")]
    public enum EZillinareSpotState
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZSS_None", Value=0)]
        ZSS_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZSS_Rewarded", Value=1)]
        ZSS_Rewarded = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZSS_NeedChooseFight", Value=2)]
        ZSS_NeedChooseFight = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZSS_NeedGetReward", Value=3)]
        ZSS_NeedGetReward = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZSS_NeedFight", Value=4)]
        ZSS_NeedFight = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZSS_Idle", Value=5)]
        ZSS_Idle = 5,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZSS_NeedChosePlayerFighter", Value=6)]
        ZSS_NeedChosePlayerFighter = 6,
    }

    #endregion
    
	#region Enum EZillinareSpotType::
    /// <summary>
    /// The members are numbered 1 to 5 with no gaps, and ZST_None is 0. A spot that was never given
    /// a type reads as ZST_None.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EZillinareSpotType")]
    public enum EZillinareSpotType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZST_None", Value=0)]
        ZST_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZST_Beginning", Value=1)]
        ZST_Beginning = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZST_Monster", Value=2)]
        ZST_Monster = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZST_Treasure", Value=3)]
        ZST_Treasure = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZST_Event", Value=4)]
        ZST_Event = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZST_PVP", Value=5)]
        ZST_PVP = 5,
    }

    #endregion
    
	#region Enum EZillinareTreasureCardMod::
    /// <summary>
    /// TreasureRate (3) is a separate member from Treasure (1). It is not a modifier added to
    /// Treasure, and the values cannot be combined.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EZillinareTreasureCardMod")]
    public enum EZillinareTreasureCardMod
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZTCM_None", Value=0)]
        ZTCM_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZTCM_Treasure", Value=1)]
        ZTCM_Treasure = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZTCM_Fight", Value=2)]
        ZTCM_Fight = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ZTCM_TreasureRate", Value=3)]
        ZTCM_TreasureRate = 3,
    }

    #endregion
    
    #endregion
    
    #region Messages::
    #endregion
    
}
namespace protocol
{
    #region Enum Types::
	#region Enum EMessageType::
    /// <summary>
    /// These are top-level categories. System (4) is further divided by ESystemMessageType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EMessageType")]
    public enum EMessageType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"MT_None", Value=0)]
        MT_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"MT_Private", Value=1)]
        MT_Private = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"MT_World", Value=2)]
        MT_World = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"MT_Guild", Value=3)]
        MT_Guild = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"MT_System", Value=4)]
        MT_System = 4,
    }

    #endregion
    
	#region Enum ESystemInteractionType::
    /// <summary>
    /// This enum has only its zero member. Every value on the wire decodes to SIT_None unless
    /// members are added, and any new member needs a fresh nonzero number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ESystemInteractionType")]
    public enum ESystemInteractionType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"SIT_None", Value=0)]
        SIT_None = 0,
    }

    #endregion
    
	#region Enum ESystemMessageType::
    /// <summary>
    /// Values 0 to 6 are general kinds. From 100 on, the numbers are grouped in hundreds by name
    /// prefix: Instance at 100s, WrestSlot at 200s, SwordArena at 300s. A new member should take an
    /// unused number inside its prefix's hundred so the grouping holds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ESystemMessageType")]
    public enum ESystemMessageType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_None", Value=0)]
        SMT_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_Notice", Value=1)]
        SMT_Notice = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_Guild", Value=2)]
        SMT_Guild = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_Marquee", Value=3)]
        SMT_Marquee = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_Friend", Value=4)]
        SMT_Friend = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_Rob", Value=5)]
        SMT_Rob = 5,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_PersonalMessage", Value=6)]
        SMT_PersonalMessage = 6,
        
        /// <summary>
        /// Instance results run 100 to 104. JoustRobotLost at 104 follows the Counterattack pair,
        /// so the Win and Lost members do not alternate across the whole group.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_InstanceJoustWin", Value=100)]
        SMT_InstanceJoustWin = 100,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_InstanceJoustLost", Value=101)]
        SMT_InstanceJoustLost = 101,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_InstanceCounterattackWin", Value=102)]
        SMT_InstanceCounterattackWin = 102,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_InstanceCounterattackLost", Value=103)]
        SMT_InstanceCounterattackLost = 103,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_InstanceJoustRobotLost", Value=104)]
        SMT_InstanceJoustRobotLost = 104,
        
        /// <summary>
        /// The Win/Lost pairs in the 200s and 300s put Win on the even number and Lost on the next
        /// odd one: 200/201 and 300/301.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_WrestSlotWin", Value=200)]
        SMT_WrestSlotWin = 200,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_WrestSlotLost", Value=201)]
        SMT_WrestSlotLost = 201,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_SwordArenaWin", Value=300)]
        SMT_SwordArenaWin = 300,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SMT_SwordArenaLost", Value=301)]
        SMT_SwordArenaLost = 301,
    }

    #endregion
    
	#region Enum ETransmissionType::
    /// <summary>
    /// Common, Better and Best are numbered 1, 2 and 3, in ascending order. That differs from
    /// EWrestSlotExpLevel, where Better and Best are 3 and 4, so same-named members of the two
    /// enums do not share numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ETransmissionType")]
    public enum ETransmissionType
    {
        
        [global::ProtoBuf.ProtoEnum(Name=@"ETransmissionType_None", Value=0)]
        ETransmissionType_None = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ETransmissionType_Common", Value=1)]
        ETransmissionType_Common = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ETransmissionType_Better", Value=2)]
        ETransmissionType_Better = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"ETransmissionType_Best", Value=3)]
        ETransmissionType_Best = 3,
    }

    #endregion
    
    #endregion
    
    #region Messages::
    #endregion
    
}
