// Stand-in for the 91 (Nd) channel SDK wrapper (NdInterface): a signed-in test user of a channel
// with no anti-addiction limit, with logout and no user center; voice files are never downloaded.
public class NdInterface
{
    // The channel the client runs on, as the SDK describes it.
    public class ChannelBase
    {
        public int clientType;
        public string talkingDataStr;
    }

    private static NdInterface instance;

    public static NdInterface Instance()
    {
        if (instance == null)
        {
            instance = new NdInterface();
        }
        return instance;
    }

    private readonly ChannelBase nowChannelBase = new ChannelBase { clientType = 0, talkingDataStr = "StandIn" };

    public uint AntiCode
    {
        get { return 0; }
    }

    public bool IsSupportLogout
    {
        get { return true; }
    }

    public bool IsSupportUserCenter
    {
        get { return false; }
    }

    public ChannelBase NowChannelBase
    {
        get { return nowChannelBase; }
    }

    public void DownloadAmrFileFromWeb(string fileName, uint type, params object[] args)
    {
    }
}
