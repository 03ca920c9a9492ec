/*
 * Shows a short banner on the main UI when unread private or system chat messages arrive. Update
 * runs a state machine once at least a second of real time has built up. It waits in town until
 * the main UI is open, pauses while a fight or the message panel is active, and in Checking polls
 * the chat data every checkCD seconds. A poll picks one unread message, private first, and asks
 * the local cache for the sender's base info. The callback builds localized text and starts the
 * banner, which Showing hides after keepTime seconds or a click on its close button; the one
 * banner object is reused and its tween reversed for each show and hide.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

// 当有新消息时，通过此类接收消息、通知队列等信息，做出相应处理
public class NewMessageOnMainUIManager : MonoBehaviour
{
    /// <summary>
    /// state is for current State, when nothing needs to be done it will be checking.
    /// when waiting means it depends on GetInfo's return result;
    /// </summary>
    private enum NMState
    {
        Checking,
        GetInfoing,
        Showing,
        /// <summary>
        /// Set before asking for player info; only the info callback path moves the state out of
        /// it, by way of ShowNewMessage.
        /// </summary>
        Waiting,
        Fighting,
        InTown,
        InMessagePanel
    }

    private static NewMessageOnMainUIManager instance;
    public static NewMessageOnMainUIManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Instance stays null until this is called and becomes null again when the object is
    /// destroyed; the object is not kept across scene loads.
    /// </summary>
    public static NewMessageOnMainUIManager CreateInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("MessageManager");
            instance = go.AddComponent<NewMessageOnMainUIManager>();
        }

        return instance;
    }

    /// <summary>
    /// Starts in InTown, so nothing is polled until the main UI is reported open.
    /// </summary>
    private NMState nowState = NMState.InTown;
    private float checkCD;
    private float keepTime;
    private Rect screenRect;
    private float deltaTime = 0;
    private float nowKeepTime = 0;
    /// <summary>
    /// Holds the real time built up since the last evaluation; Update does nothing until it reaches
    /// one second.
    /// </summary>
    private float checkFrequency = 0;
    private bool nowDoubleExpHasShown = false;
    private GameObject nowMessageGO;
    private int gotoPanelIdx;

    // Use this for initialization
    void Start()
    {
        // init value
        checkCD = ConfigInstance.Instance().GetConstantFloatValue(302);
        // Both timings come from config constants and are read once at start; Update compares them
        // against summed seconds.
        keepTime = ConfigInstance.Instance().GetConstantFloatValue(301);
        screenRect = ISceneController.Instance.GetScreenSizeOfCamera(0);
    }

    void OnDestroy()
    {
        instance = null;
    }

    // Update is called once per frame
    void Update()
    {
        // Frame times are summed until at least one second has built up, e.g. 60 frames of 0.017 s
        // give 1.02 s, and that whole sum is what the states below add to their timers.
        checkFrequency += RealTime.deltaTime;
        if (checkFrequency < 1)
            return;

        switch (nowState)
        {
            case NMState.InTown:
                if (GameSceneController.Instance != null && GameSceneController.Instance.CheckIfOpenMainUI())
                {
                    nowState = NMState.Checking;
                }
                break;
            case NMState.Checking:
                if (nowMessageGO != null && nowMessageGO.transform.localPosition == new Vector3(0, screenRect.height / 2 - 30, 0))
                {
                    nowMessageGO.transform.localPosition = new Vector3(0, screenRect.height / 2 + 60, 0);
                }
                // These early returns skip the reset at the end of Update, so the new state is
                // evaluated again on the next frame rather than a second later.
                if (MessagePanel.Instance != null)
                {
                    nowState = NMState.InMessagePanel;
                    return;
                }
                if (FightController.Instance != null && FightController.Instance.IsFighting)
                {
                    nowState = NMState.Fighting;
                    return;
                }
                if (GameSceneController.Instance != null && !GameSceneController.Instance.CheckIfOpenMainUI())
                {
                    nowState = NMState.InTown;
                    return;
                }
                // While help is active, the poll timer does not advance.
                if (HelpManager.Instance().IsInHelp())
                {
                    return;
                }

                // With checkCD 5 and ticks of 1.02 s, deltaTime is 5.1 on the fifth tick, so chat
                // is checked and the timer restarts from zero.
                deltaTime += checkFrequency;
                if (deltaTime > checkCD)
                {
                    deltaTime = 0;
                    //check chat
                    if (ChatDataManager.Instance != null && ChatDataManager.Instance.HasNotViewedMsg())
                    {
                        CheckMessageTypeAndGetInfo();
                    }
                }
                break;
            case NMState.Fighting:
                if (FightController.Instance != null && !FightController.Instance.IsFighting)
                {
                    nowState = NMState.Checking;
                    break;
                }
                break;
            case NMState.Waiting:
                break;
            case NMState.Showing:
                // Uses the same tick-sum timing as the poll; reaching keepTime hides the banner
                // and resumes polling.
                nowKeepTime += checkFrequency;
                if (nowKeepTime >= keepTime)
                {
                    nowKeepTime = 0;
                    DestroyNewMessage();
                    nowState = NMState.Checking;
                }
                break;
            case NMState.InMessagePanel:
                if (MessagePanel.Instance == null)
                {
                    nowState = NMState.Checking;
                    break;
                }
                break;
            default:
                break;
        }
        checkFrequency = 0;
    }

    private void CheckMessageTypeAndGetInfo()
    {
        // Private messages take priority, and a system message is considered only when no private
        // one is unread. Only the first message in the list returned for the type is shown.
        if (ChatDataManager.Instance.GetNotViewedMsgCount(EMessageType.MT_Private) > 0)
        {
            List<MessageData> medias = ChatDataManager.Instance.SelectMessageDesc(EMessageType.MT_Private, 1, 0);
            MessageData md = medias[0];
            nowState = NMState.Waiting;
            // The state object carries true and no sub-type, which OnGetInfo unpacks to choose the
            // private text.
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(md.msg.@sender, new GetPlayerBaseInfoDelegate(OnGetInfo), new object[] { true, null });
        }
        else if (ChatDataManager.Instance.GetNotViewedMsgCount(EMessageType.MT_System) > 0)
        {
            List<MessageData> medias = ChatDataManager.Instance.SelectMessageDesc(EMessageType.MT_System, 1, 0);
            MessageData md = medias[0];
            // Sub-types not listed here leave the state at Checking and show nothing.
            switch ((ESystemMessageType)md.msg.sub_type)
            {
                case ESystemMessageType.SMT_Rob:
                case ESystemMessageType.SMT_Friend:
                case ESystemMessageType.SMT_WrestSlotWin:
                case ESystemMessageType.SMT_SwordArenaLost:
                    nowState = NMState.Waiting;
                    LocalCacheInfoController.Instance.GetPlayerBaseInfo(md.msg.@sender, new GetPlayerBaseInfoDelegate(OnGetInfo), new object[] { false, md.msg.sub_type });
                    break;
                case ESystemMessageType.SMT_WrestSlotLost:
                    // For this sub-type, the sender id is wrapped in a hero record of type 3 and
                    // passed in place of the raw sender.
                    data.PBHero fakeHero = new data.PBHero();
                    fakeHero.type = 3;
                    fakeHero.id = md.msg.@sender;
                    nowState = NMState.Waiting;
                    LocalCacheInfoController.Instance.GetPlayerBaseInfo(fakeHero, new GetPlayerBaseInfoDelegate(OnGetInfo), new object[] { false, md.msg.sub_type });
                    break;
            }
        }
    }

    /// <summary>
    /// callback from getInfo
    /// </summary>
    private void OnGetInfo(PlayerBaseInfo info, object obj)
    {
        // par[0] is the private flag, and par[1] is either null or the message's sub_type, unboxed
        // as uint before the enum cast; null gives the enum's default.
        object[] par = obj as object[];
        bool privateMsg = (bool)par[0];
        ESystemMessageType subType = par[1] != null ? (ESystemMessageType)(uint)par[1] : default(ESystemMessageType);
        //show content concerning to subType
        ShowNewMessage(privateMsg, subType, info.baseInfo.nick);
    }

    private void ShowNewMessage(bool privateMsg, ESystemMessageType subType, string nick)
    {
        string content = string.Empty;

        // Private texts use the id MT_Private, and system texts use the sub-type's enum name as
        // id; each is formatted with the sender's nick as {0}.
        if (privateMsg)
        {
            content = LanguageManager.Instance.GetTextByIdWithArgs("MT_Private", new object[] { nick });
        }
        else
        {
            switch (subType)
            {
                case ESystemMessageType.SMT_Friend:
                    // When the matching panel is already open, the banner is skipped and the
                    // method returns before changing the state.
                    if (FriendPanel.Instance != null)
                    {
                        // looking at AddFriendPanel
                        return;
                    }
                    content = LanguageManager.Instance.GetTextByIdWithArgs(string.Empty + subType, new object[] { nick });
                    break;
                case ESystemMessageType.SMT_SwordArenaLost:
                    if (LunJianPanel.Instance != null)
                    {
                        // looking at LunJian Panel
                        return;
                    }
                    content = LanguageManager.Instance.GetTextByIdWithArgs(string.Empty + subType, new object[] { nick });
                    break;
                case ESystemMessageType.SMT_WrestSlotWin:
                    if (WrestSlotPanel.Instance != null)
                    {
                        return;
                    }
                    content = LanguageManager.Instance.GetTextByIdWithArgs(string.Empty + subType, new object[] { nick });
                    break;
                case ESystemMessageType.SMT_Rob:
                case ESystemMessageType.SMT_WrestSlotLost:
                    content = LanguageManager.Instance.GetTextByIdWithArgs(string.Empty + subType, new object[] { nick });
                    break;
                // Other sub-types fall through with empty content, and an empty banner is still
                // shown.
                default:
                    break;
            }
        }

        nowState = NMState.Showing;
        ShowNewMessage(content);
    }

    private void ShowNewMessage(string str)
    {
        string content = str;
        // The banner is created once and wired so that its close child sends OnClickCloseMessageGO
        // to this object; later messages only change its label.
        if (nowMessageGO == null)
        {
            nowMessageGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_MESSAGE, Consts.GamePrefabPath + Consts.GM_NewMessageGO);
            UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(nowMessageGO.transform.FindChild("close").gameObject);
            btnMessage.target = gameObject;
            btnMessage.functionName = "OnClickCloseMessageGO";
        }
        LanguageManager.Instance.SetSpriteText(nowMessageGO.GetComponentInChildren<UILabel>(), content);

        // play animation
        TweenPosition tw = nowMessageGO.GetComponent<TweenPosition>();
        // The first show adds a 0.5 s ease-in tween from half-height plus 45 down to half-height
        // minus 22. Later calls swap from and to and replay it, so shows and hides alternate the
        // slide direction.
        if (tw == null)
        {
            tw = nowMessageGO.AddComponent<TweenPosition>();
            tw.from = new Vector3(0, screenRect.height / 2 + 45, 0);
            tw.to = new Vector3(0, screenRect.height / 2 - 22, 0);
            tw.duration = 0.5f;
            tw.method = UITweener.Method.EaseIn;
        }
        else
        {
            Vector3 from = tw.from;
            tw.from = tw.to;
            tw.to = from;
            tw.ResetToBeginning();
            tw.enabled = true;
        }
    }

    /// <summary>
    /// Closing by click resets the display timer so the next banner gets its full keepTime.
    /// </summary>
    private void OnClickCloseMessageGO()
    {
        nowKeepTime = 0;
        DestroyNewMessage();
        nowState = NMState.Checking;
    }

    /// <summary>
    /// The banner object is not destroyed: its tween is reversed and replayed to slide it back, and
    /// ShowNewMessage reuses it.
    /// </summary>
    private void DestroyNewMessage()
    {
        if (nowMessageGO == null)
        {
            return;
        }

        // play destroy animation
        TweenPosition tw = nowMessageGO.GetComponent<TweenPosition>();
        if (tw == null)
        {
            tw.to = new Vector3(0, screenRect.height / 2 + 45, 0);
            tw.from = new Vector3(0, screenRect.height / 2 - 22, 0);
            tw.duration = 0.5f;
            tw.method = UITweener.Method.EaseIn;
        }
        else
        {
            Vector3 from = tw.from;
            tw.from = tw.to;
            tw.to = from;
            tw.ResetToBeginning();
            tw.enabled = true;
        }
    }
}
