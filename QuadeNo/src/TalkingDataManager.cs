/*
 * Wraps the TalkingData analytics SDK in a single component that survives scene loads. The first
 * Instance access creates its GameObject, picks a channel id from the client type and starts the
 * SDK session. CallOnStart starts a session again with that same channel, and destroying the
 * object ends the session and clears the instance so the next access starts over.
 */
using UnityEngine;

public class TalkingDataManager : MonoBehaviour
{
    private const string TALKING_DATA_APP_ID = "YOUR_TALKINGDATA_APP_ID";

    private static TalkingDataManager instance;
    //TalkingData account
    TDGAAccount account;

    //initial channel
    private static string talkingDataChannelId = string.Empty;

    public static TalkingDataManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject obj = new GameObject("TalkingData");
                instance = obj.AddComponent<TalkingDataManager>();
                DontDestroyOnLoad(obj);

                // App Store client types take the channel string from the current channel base;
                // every other client type reports the fixed Android channel.
                if (Consts.CLIENTTYPE == data.EClientType.ClientType_AppStore_CH)
                {
                    talkingDataChannelId = NdInterface.Instance().NowChannelBase.talkingDataStr;
                }
                else
                {
                    talkingDataChannelId = "UC_Android";
                }

                Debug.Log("TalkingData Start with appid: " + TALKING_DATA_APP_ID + "ChannelID is :" + talkingDataChannelId);
                TalkingDataGA.OnStart(TALKING_DATA_APP_ID, talkingDataChannelId);
            }
            return instance;
        }
    }

    /// <summary>
    /// TalkingData account
    /// </summary>
    public TDGAAccount Account
    {
        get
        {
            return account;
        }
    }


    public void Init()
    {
    }


    void Start()
    {
    }

    public void CallOnStart()
    {
        TalkingDataGA.OnStart(TALKING_DATA_APP_ID, talkingDataChannelId);
    }

    public void CallOnEnd()
    {
        TalkingDataGA.OnEnd();
    }

    /// <summary>
    /// set account ID
    /// </summary>
    /// <param name="accountId"></param>
    public void SetAccount(string accountId)
    {
        // The returned account is kept so the Account property can expose it to other callers.
        account = TDGAAccount.SetAccount(accountId);
        Debug.Log("TalkingData SetAccount. the accountID is :" + account);
    }

    void OnDestroy()
    {
        CallOnEnd();
        instance = null;
    }
}
