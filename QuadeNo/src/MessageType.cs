using protocol;

/// <summary>
/// Kinds of system message (PBMessage.sub_type); the same values as protocol.ESystemMessageType.
/// A joust chest is the message of a joust lost to a robot.
/// </summary>
public enum MessageType
{
    MessageType_SYSTEM = (int)ESystemMessageType.SMT_Notice,
    MessageType_GUILD = (int)ESystemMessageType.SMT_Guild,
    MessageType_FRIEND = (int)ESystemMessageType.SMT_Friend,
    MessageType_HERO = (int)ESystemMessageType.SMT_Rob,
    MessageType_MESSAGE = (int)ESystemMessageType.SMT_PersonalMessage,
    MessageType_JOUST_WIN = (int)ESystemMessageType.SMT_InstanceJoustWin,
    MessageType_JOUST_LOSE = (int)ESystemMessageType.SMT_InstanceJoustLost,
    MessageType_COUNTER_ATTACK_WIN = (int)ESystemMessageType.SMT_InstanceCounterattackWin,
    MessageType_COUNTER_ATTACK_LOSE = (int)ESystemMessageType.SMT_InstanceCounterattackLost,
    MessageType_JOUST_CHEST = (int)ESystemMessageType.SMT_InstanceJoustRobotLost,
    MessageType_BWIPE_WIN = (int)ESystemMessageType.SMT_WrestSlotWin,
    MessageType_BWIPE_LOSE = (int)ESystemMessageType.SMT_WrestSlotLost,
    MessageType_SWORD_WIN = (int)ESystemMessageType.SMT_SwordArenaWin,
    MessageType_SWORD_LOSE = (int)ESystemMessageType.SMT_SwordArenaLost,
}
