/// <summary>
/// Kinds of voice file fetched or sent; the same values as EVoiceType.
/// </summary>
public enum EDownLoadType
{
    EDownLoadType_VoiceSignature = (int)EVoiceType.EVT_Sign,
}
