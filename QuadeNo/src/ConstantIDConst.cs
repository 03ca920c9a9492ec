using data;

/// <summary>
/// Constants of the town map: how far the camera goes left and right (a server constant), and the
/// chance in percent that an NPC speaks (a client constant).
/// </summary>
public enum ConstantIDConst
{
    ConstantIDConst_CAMERA_LEFT_RIGHT_RANGE = (int)EServerIntegerConstants.SIC_MaxClientMapPos,
    ConstantIDConst_NPC_VOICE_RANDOM_PERCENT = (int)Client_ConstantsConfig.ContantsName.Audio_NPCPlayRate,
}
