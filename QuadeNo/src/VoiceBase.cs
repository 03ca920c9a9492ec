///<summary>

///发送音频消息

///</summary>
public class VoiceBase
{
    ///<summary>

    ///语音类型。1.单聊语音；2.含扩散圈群语音；3.不含扩散群语音（群消息）

    ///</summary>
    public uint voiceType;
    ///<summary>

    ///语音文件名

    ///</summary>
    public string voiceFile;
    ///<summary>

    ///语音时长，以s为单位

    ///</summary>
    public uint voiceTime;
}
