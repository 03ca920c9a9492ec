/*
 * Drives the main menu panel. Awake binds every menu button to a handler name on this object and
 * builds the collapsible command bars. OnStart and OnEnable run Refresh, which redraws the
 * player's name, currencies, level, VIP, icon and badges, and OnUpdate polls timers each frame.
 * Badges ("new info" markers) flow through StartShowNewInfo and StopShowNewInfo, which share the
 * nowNewInfo set with the command button's own badge. The bars open and close through tweens
 * guarded by nowIsOpen and isCommandLineActing, and other code reaches the panel through the
 * static Instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// Every widget lookup goes by name through the SpriteLink on the same GameObject, so the strings
/// used here must match the widget names in the panel.
/// </summary>
public class MainMenu : IPanelBase
{
    /// <summary>
    /// Online-time stage reached by the check in OnUpdate: AS_Three after more than 3 hours,
    /// AS_Five from 5 hours on. Reaching AS_Five also stops any further time accumulation.
    /// </summary>
    public enum AntiState
    {
        AS_None,
        AS_Three,
        AS_Five,
    }
    /// <summary>
    /// Compared with NdInterface.Instance().AntiCode to pick which tip text OnUpdate shows. Any
    /// other nonzero code still advances the stages but shows no tip.
    /// </summary>
    public enum AntiType
    {
        AT_Unrealname = 11,
        AT_Unadult = 13,
    }
    /// <summary>
    /// The server's icon flag (0 hides the icon) and the PBHero type of another player's role.
    /// </summary>
    private static class funUnlockManager
    {
        public enum ESysIconActiveState { ESYSICON_INACTIVE = 0 }
        /// <summary>
        /// Cast to uint for PBHero.type in OnClickCheckPlayerInfo; it reuses the value of
        /// EHeroType.HT_Role.
        /// </summary>
        public enum PBHeroType { OTHER = (int)EHeroType.HT_Role }
    }

    /// <summary>
    /// Keys of the badge system. Each value is matched against the type field of
    /// allNewInfoTransforms entries, so one key can light several markers or none. NewInfo_Command
    /// is the summary badge on the command toggle button, driven by CommandLine_OnNewMsg.
    /// </summary>
    public enum EN_ShowNewInfo
    {
        NewInfo_Warrior = 0,
        NewInfo_Equip = 1,
        NewInfo_Skill = 2,
        NewInfo_Store = 3,
        NewInfo_Adventure = 4,
        NewInfo_Bag = 5,
        NewInfo_Friend = 6,
        NewInfo_DailyTarget = 7,
        NewInfo_Sword = 8,
        NewInfo_OpenServerGift = 9,
        NewInfo_Msg = 10,
        NewInfo_Inn = 11,
        NewInfo_Command = 12,
        NewInfo_Sign = 13,
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack. Callers must null-check Instance before the
    /// panel exists or after it is destroyed.
    /// </summary>
    private static MainMenu instance;
    public static MainMenu Instance
    {
        get { return instance; }
    }
    private SpriteLink spriteLink;
    private UIButton diceBtn;
    private UIButton fastDiceBtn;
    private UIButton bloodFightBtn;
    private UILabel lastWorldChat;

    /// <summary>
    /// Period in seconds of the icon status request in OnUpdate. ShowLvUp and ShowVipLvUp also
    /// reuse this value as the z of their popups.
    /// </summary>
    private const float IMAGE_CHECK_TIME = 10.0f;

    /// <summary>
    /// Assigned in the inspector; HideGOsByMapType returns at once when it is null.
    /// </summary>
    public MapHideGOs[] mapHideGOs;

    /// <summary>
    /// Found among the parents in OnStart. While it is null, OnUpdate skips the tap-outside
    /// collapse and takes the reopen branch instead.
    /// </summary>
    private UICamera uiCamera = null;

    /// <summary>
    /// 冒泡刷新相关
    /// </summary>
    private float m_fCheckImageElapse = 0.0f;
    /// <summary>
    /// Seconds since the last once-a-second check of the adventure and unread-message badges. It is
    /// reset to zero rather than reduced, so any overshoot is dropped.
    /// </summary>
    private float mCheckAdventureElapse = 0.0f;
    //防沉迷相关参数
    private const float ANTI_CHECK_TIME = 60.0f;
    /// <summary>
    /// Seconds gathered toward the next 60-second online-time check. It only grows while AntiCode
    /// is nonzero and the state is below AS_Five.
    /// </summary>
    private float mAntiElapse;
    /// <summary>
    /// Repeat interval of the tip in AS_Three: 30 × 60 = 1800 seconds.
    /// </summary>
    private const float ANTI_THREE_CHECK_TIME = 30.0f * 60.0f;
    /// <summary>
    /// Repeat interval of the tip in AS_Five: 15 × 60 = 900 seconds.
    /// </summary>
    private const float ANTI_FIVE_CHECK_TIME = 15.0f * 60.0f;
    /// <summary>
    /// Estimated online seconds. 0 means not yet computed, so the first check seeds it from the
    /// server role vars and later checks add elapsed time to it.
    /// </summary>
    private float nowOnLineTime;
    private AntiState nowState = AntiState.AS_None;
    /// <summary>
    /// Each stage has its own tip timer. mAntiFiveElapse only counts inside AS_Five, so that stage
    /// starts its 900-second count from zero.
    /// </summary>
    private float mAntiThreeElapse;
    private float mAntiFiveElapse;
    /// <summary>
    /// 0 means no level has been seen yet, so the first Refresh records the level without a
    /// level-up popup.
    /// </summary>
    private uint lastlevel = 0;
    /// <summary>
    /// -1 means unset. Only a rise above the stored value triggers ShowVipLvUp.
    /// </summary>
    private int lastVipLevel = -1;
    /// <summary>
    /// Set by HideHand so that Refresh keeps the hand hint hidden at any level until ShowHand
    /// clears it.
    /// </summary>
    private bool isHidingHand = false;
    /// <summary>
    /// Ensures OnStart schedules WaitAndCallDisableAnchor at most once per instance.
    /// </summary>
    private bool anchorDisabled = false;
    /// <summary>
    /// Inspector-assigned pairs of badge key and marker transform. Entries with a null transform
    /// are skipped. A null array blocks all marker changes while nowNewInfo still tracks the keys.
    /// </summary>
    public NewInfoTrans[] allNewInfoTransforms;
    /// <summary>
    /// Keys currently treated as active. The Contains checks in StartShowNewInfo and
    /// StopShowNewInfo use it to turn repeated calls into no-ops.
    /// </summary>
    private HashSet<EN_ShowNewInfo> nowNewInfo = new HashSet<EN_ShowNewInfo>();

    private Transform lineTop;
    private Transform lineDown;
    private Transform rowRight;
    private Transform commandBtnTrans;
    private Transform dynamicTrans;
    private Transform lastWorldChatTrans;
    /// <summary>
    /// True while the command bars are expanded. It is written by InitCommandLineWhenEnter,
    /// ControlCommandLine and ForceControleCommandLine, and read by OnUpdate and
    /// CommandLine_OnNewMsg.
    /// </summary>
    public bool nowIsOpen = true;
    /// <summary>
    /// True from the start of a ControlCommandLine tween until OnCommandLineActEnd runs. Further
    /// toggles are ignored during that time.
    /// </summary>
    private bool isCommandLineActing = false;
    private UIButton commandBtn;


    /// <summary>
    /// Duration in seconds of each open or close tween.
    /// </summary>
    private float tweenTime = 0.1f;
    /// <summary>
    /// Extra distance added to a bar's measured width or height when it slides out, so a
    /// 300-unit-wide bar moves 500 units.
    /// </summary>
    private float COMMAND_MOVE_PLUS = 200.0f;
    private bool commandLineInited = false;

    /// <summary>
    /// Filled with bag, friend and inn by InitCommandLineWhenEnter. While the bars are closed, any
    /// of these keys being active lights the command button badge.
    /// </summary>
    private List<EN_ShowNewInfo> shouldCheckNewInfo = new List<EN_ShowNewInfo>();

    //fields for new function btn open animation.
    Dictionary<uint, string> allNewPlay = new Dictionary<uint, string>();

    /// <summary>
    /// Each UIButtonMessage sends its functionName to this GameObject when clicked, so every name
    /// set here must match a handler method below. instance is assigned first so the handlers and
    /// other panels can reach the menu.
    /// </summary>
    private void Awake()
    {
        instance = this;
        this.spriteLink = this.gameObject.GetComponent<SpriteLink>();
        UIButton btn = this.spriteLink.GetButton("warriorBtn");
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickWarriorBtn";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("formationBtn");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickFormationBtn";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("dungeon");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickFBBtn";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("qiyu");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickQiYu";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("skillBtn");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickSkillBagBtn";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("equipBtn");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickEquipBagBtn";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("bagBtn");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickBagBtn";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("store");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickStoreBtn";
        msg.target = this.gameObject;

        btn = this.spriteLink.GetButton("kezhanBtn");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.functionName = "OnClickInnBtn";
        msg.target = this.gameObject;
       
        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetTransform("mail").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickOpenMail";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetTransform("gamble").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickGamble";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("infoBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickInfoBtn";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("slave").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickSlaveBtn";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("rob").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickRob";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("nvpu").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickAssistant";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("arena").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickLunJian";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("system").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickSystemConfig";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("role").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickImageBtn";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("friend").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickFriendBtn";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("chargeBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickRechargeBtn";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("qiandao").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickSign25";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("gonggao").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickLoginNotice";
        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("lianhuaBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickLianHua";
        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("feedback").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickFeedBack";
        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("gift").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickGift";
        msg = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("guild").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickGuild";
        // 用户中心相关
        UIButton uiButton = this.spriteLink.GetButton("accountBtn");
        // The account button gets a handler only for the client types listed below. For every
        // other type it is deactivated and scaled to zero, and its message keeps no function name.
        msg = UIButtonMessage.AttachUIButtonMessageForGO(uiButton.gameObject);
        msg.target = this.gameObject;
        // PP助手
        if (Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
        {
            msg.functionName = "OnClickPP";
        }
        // TB渠道
        else if (Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui_IOS)
        {
            msg.functionName = "OnClickTB";
        }
        // 快游
        else if (Consts.CLIENTTYPE == EClientType.ClientType_FastUse_IOS)
        {
            msg.functionName = "OnClickKY";
        }
        // UC安卓
        else if (Consts.CLIENTTYPE == EClientType.ClientType_UC_Android)
        {
            msg.functionName = "OnClickUCAndroid";
        }
        // itools ios
        else if (Consts.CLIENTTYPE == EClientType.ClientType_Itools_IOS)
        {
            msg.functionName = "OnClickItoolsIos";
        }
        // 爱思 iOS 渠道
        else if (Consts.CLIENTTYPE == EClientType.ClientType_I4_IOS)
        {
            msg.functionName = "OnClickI4";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_DJ_IOS)
        {
            msg.functionName = "OnClickDJIOS";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_XY_IOS)
        {
            msg.functionName = "OnClickXYIOS";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_YmAppStore_IOS)
        {
            msg.functionName = "OnClickYmASIOS";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod)
        {
            // For this client type the button stays visible only when the SDK reports user-center
            // support.
            if (NdInterface.Instance().IsSupportUserCenter)
            {
                msg.functionName = "OnClickYmAndroid";
            }
            else
            {
                uiButton.gameObject.SetActive(false);
                uiButton.gameObject.transform.localScale = Vector3.zero;
            }
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_AnZhi_Android)
        {
            msg.functionName = "OnClickAnZhiAndroid";
        }
        else
        {
            uiButton.gameObject.SetActive(false);
            uiButton.gameObject.transform.localScale = Vector3.zero;
        }
        ///// 校验玩家信息按钮
        btn = spriteLink.GetButton("checkPlayerInfo");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickCheckPlayerInfo";
        // The check-player button starts hidden; ShowCheckBtn reveals it together with a role id.
        HideCheckBtn();

        // Builds the command bars in their expanded layout. The flag inside makes any later call a
        // no-op.
        InitCommandLineWhenEnter(true);
    }
    /// <summary>
    /// Hides the mail and gamble entries the way this class hides entries throughout: inactive plus
    /// zero scale. CheckMail and CheckSysIcon bring them back with scale one.
    /// </summary>
    public void HideBtns()
    {
        Transform tr = spriteLink.GetTransform("mail");
        tr.gameObject.SetActive(false);
        tr.localScale = Vector3.zero;

        Transform gambling = spriteLink.GetTransform("gamble");
        gambling.gameObject.SetActive(false);
        gambling.localScale = Vector3.zero;
    }

    protected override void OnStart()
    {
        this.lastWorldChat = this.spriteLink.GetSpriteText("lastWorldChat");
      
        // The label is cleared first, so nothing stale shows while the sender's info loads.
        LanguageManager.Instance.SetSpriteText(lastWorldChat, string.Empty);
        // Fetches the newest world message. The sender's name arrives asynchronously in
        // GetPlayerBaseInfo, which receives the raw message as its state object.
        List<MessageData> msgs = ChatDataManager.Instance.SelectMessageDesc(EMessageType.MT_World, 1, 0);
        if (msgs != null && msgs.Count > 0)
        {
            MessageData msg = msgs[0];
            if (msg != null)
            {
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(msg.msg.sender, GetPlayerBaseInfo, msg.msg);
            }
        }

        uiCamera = NGUITools.FindInParents<UICamera>(this.gameObject);

        // Refresh also runs in OnEnable; calling it here makes sure the labels are filled once the
        // label and camera lookups above are done.
        this.Refresh();
        if (!anchorDisabled)
        {
            // Half a second after the first start, every UIAnchor under the menu is disabled. From
            // then on the anchors no longer move their widgets, and the positions they last set
            // stay in place for the tweens to work from.
            StartCoroutine(WaitAndCallDisableAnchor(0.5f));
            anchorDisabled = true;
        }
    }
    /// <summary>
    /// Clears the static reference so Instance reads null after destruction.
    /// </summary>
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Refresh runs on every re-enable, for example after ShowMainMenu. It returns early while the
    /// object is inactive.
    /// </summary>
    private void OnEnable()
    {
        this.Refresh();
    }

    IEnumerator WaitAndCallDisableAnchor(float waitSeconds)
    {
        yield return new WaitForSeconds(waitSeconds);
        // GetComponentsInChildren without its includeInactive argument skips anchors on inactive
        // children, and it also includes any anchor on this object.
        UIAnchor[] allAnchors = gameObject.GetComponentsInChildren<UIAnchor>();
        for (int n = 0; n < allAnchors.Length; n++)
        {
            if (allAnchors[n] != null)
            {
                allAnchors[n].enabled = false;
            }
        }
    }

    /// <summary>
    /// Callback for the sender lookup. The name is wrapped in an NGUI colour tag: orange [ff6400]
    /// when the sender is the local role, green [64ff00] otherwise, with [-] closing the colour.
    /// </summary>
    public void GetPlayerBaseInfo(PlayerBaseInfo info, object obj)
    {
        string roleName = string.Empty;

        if (info.baseInfo.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            roleName = "[ff6400]" + Utility.GetStringFromUnicode(info.baseInfo.nick) + "[-]";
        }
        else
        {
            roleName = "[64ff00]" + Utility.GetStringFromUnicode(info.baseInfo.nick) + "[-]";
        }

        // obj is the GCRecvMessageNtf passed as state in OnStart. A message with add_info shows
        // the localized static.voice.worldchat text instead of its content.
        PBMessageDB messageData = ((GCRecvMessageNtf)obj).message;
        if (string.IsNullOrEmpty(messageData.add_info))
        {
            DisplayLastWorldChat(roleName + ":" + ChatDataManager.ProccessMessageData(messageData));
        }
        else
        {
            DisplayLastWorldChat(roleName + ":" + LanguageManager.Instance.GetTextById("static.voice.worldchat"));
        }
    }
    /// <summary>
    /// Does nothing until OnStart has looked up the label.
    /// </summary>
    public void DisplayLastWorldChat(string msg)
    {
        if (this.lastWorldChat != null)
        {
            this.lastWorldChat.text = string.Empty + msg;
        }
    }
    /// <summary>
    /// Each frame it runs the once-a-second badge checks, the 10-second icon status request, the
    /// online-time tips, the tap-outside collapse or automatic reopen of the command bars, and the
    /// action force and authentic air labels.
    /// </summary>
    protected override void OnUpdate()
    {
        m_fCheckImageElapse += Time.deltaTime;
        mCheckAdventureElapse += Time.deltaTime;
        
        if (mCheckAdventureElapse >= 1.0f)
        {
            mCheckAdventureElapse = 0.0f;
            if (AdventureDataManager.Instance.GetNowOpenAdventureCount() > 0)
            {
                StartShowNewInfo(EN_ShowNewInfo.NewInfo_Adventure);
            }
            else
            {
                StopShowNewInfo(EN_ShowNewInfo.NewInfo_Adventure);
            }

            // Unread messages are polled on the same one-second tick as adventures.
            CheckNotViewMsg();
        }
        if (m_fCheckImageElapse >= IMAGE_CHECK_TIME)
        {
            // Subtracting the period keeps the overshoot, so the checks stay on a 10-second
            // rhythm. A request goes out only while HeroNotCheckedIcon is non-empty.
            m_fCheckImageElapse -= IMAGE_CHECK_TIME;
            if (!string.IsNullOrEmpty(HeroData.Instance.HeroNotCheckedIcon))
            {
                SendCGChangeIconStatusReq();
            }
        }

        bool isAntiEnable = true;
        // Config constant 34000 switches the online-time check off when it is nonzero.
        if (ConfigInstance.Instance().SCGetConstantValueById(34000) != 0)
        {
            isAntiEnable = false;
        }
        if (isAntiEnable)
        {
            // A zero AntiCode stops time from accumulating. AS_Five is final, so accumulation also
            // stops once that stage is reached.
            if (NdInterface.Instance().AntiCode != 0 && nowState != AntiState.AS_Five)
            {
                mAntiElapse += Time.deltaTime;
                if (mAntiElapse >= ANTI_CHECK_TIME)
                {
                    if (nowOnLineTime == 0)
                    {
                        // On the first check the time is the stored online seconds plus the
                        // seconds since last login. For example, 10200 + 600 = 10800 is not above
                        // 3 × 3600 and leaves the state as it was. The next check adds the 60-odd
                        // seconds that have passed, giving about 10860 and AS_Three.
                        nowOnLineTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_OnLineTime) +
                                        (LocalServerTimeManager.Instance.GetNowTime() - HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_LastLoginTime));
                    }
                    else
                    {
                        // Adds the whole accumulated elapse, which is at least 60 seconds at this
                        // point.
                        nowOnLineTime += mAntiElapse;
                    }
                    // Above 10800 seconds and below 18000 gives AS_Three; 18000 or more gives
                    // AS_Five. No branch returns the state to AS_None.
                    if (nowOnLineTime > 3 * 60 * 60 && nowOnLineTime < 5 * 60 * 60)
                    {
                        nowState = AntiState.AS_Three;
                    }
                    else if (nowOnLineTime >= 5 * 60 * 60)
                    {
                        nowState = AntiState.AS_Five;
                    }
                    // Keeps the remainder past 60 seconds for the next period.
                    mAntiElapse -= ANTI_CHECK_TIME;
                }
            }
            // In each stage a tip is shown only after its full interval has elapsed, never on
            // entering the stage. The text depends on AntiCode; other codes show nothing but still
            // reset the timer.
            if (nowState == AntiState.AS_Three)
            {
                mAntiThreeElapse += Time.deltaTime;
                if (mAntiThreeElapse >= ANTI_THREE_CHECK_TIME)
                {
                    if (NdInterface.Instance().AntiCode == (uint)AntiType.AT_Unrealname)
                    {
                        NativeInterface.ShowAntiTipsWithYmAndroid_Wrapper(LanguageManager.Instance.GetTextById("static.antiText01"));
                    }
                    else if (NdInterface.Instance().AntiCode == (uint)AntiType.AT_Unadult)
                    {
                        NativeInterface.ShowAntiTipsWithYmAndroid_Wrapper(LanguageManager.Instance.GetTextById("static.antiText02"));
                    }
                    mAntiThreeElapse -= ANTI_THREE_CHECK_TIME;
                }
            }
            else if (nowState == AntiState.AS_Five)
            {
                mAntiFiveElapse += Time.deltaTime;
                if (mAntiFiveElapse >= ANTI_FIVE_CHECK_TIME)
                {
                    if (NdInterface.Instance().AntiCode == (uint)AntiType.AT_Unrealname)
                    {
                        NativeInterface.ShowAntiTipsWithYmAndroid_Wrapper(LanguageManager.Instance.GetTextById("static.antiText03"));
                    }
                    else if (NdInterface.Instance().AntiCode == (uint)AntiType.AT_Unadult)
                    {
                        NativeInterface.ShowAntiTipsWithYmAndroid_Wrapper(LanguageManager.Instance.GetTextById("static.antiText04"));
                    }
                    mAntiFiveElapse -= ANTI_FIVE_CHECK_TIME;
                }
            }
        }
        // While the bars are open, the menu has a camera and no help guide is running, a touch
        // whose ray hits no collider within the camera's depth range collapses the bars.
        if (uiCamera != null && nowIsOpen && !HelpManager.Instance().IsInHelp())
        {
            if (uiCamera.gameObject.activeSelf)
            {
                // Only the first touch is considered.
                UITouchInner[] mousePos = InputHelp.MockTouches();
                if (mousePos != null && mousePos.Length > 0)
                {
                    Vector2 mousepos = mousePos[0].position;
                    RaycastHit hit;
                    Ray ray = uiCamera.camera.ScreenPointToRay(mousepos);
                    if (!Physics.Raycast(ray, out hit, uiCamera.camera.farClipPlane - uiCamera.camera.nearClipPlane))
                    {
                        ControlCommandLine(false);
                    }
                }
            }
        }
        else
        {
            // Otherwise, closed bars reopen as soon as the scene allows the main UI and no help is
            // running. ControlCommandLine ignores this call while a tween is still playing.
            if (GameSceneController.Instance.CheckIfOpenMainUI())
            {
                if (!nowIsOpen && !HelpManager.Instance().IsInHelp())
                {
                    ControlCommandLine(true);
                }
            }
        }
        // Both labels are redrawn every frame, not only in Refresh.
        RefreshActionForce();
        RefreshAuthenticAir();
    }
    /// <summary>
    /// Redraws the top bar, then runs the follow-up refreshes in this order: price, icon, buttons
    /// and layout, first-recharge art, and badges. Nothing happens while the object is inactive.
    /// </summary>
    public override void Refresh()
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        // 名称 战力 等级
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), HeroData.Instance.HeroName);
        UIHelper.SetCoinText(spriteLink.GetSpriteText("coin"));
        spriteLink.GetSpriteText("gold").text = HeroData.Instance.GetRoleGold() + string.Empty;
        spriteLink.GetSpriteText("lv").text = string.Empty + HeroData.Instance.HeroLevel;

        if (!isHidingHand)
        {
            // Config constant 35 is read as a float and truncated, so 10.0 shows the hand for
            // levels 1 to 9.
            if (HeroData.Instance.HeroLevel < (uint)ConfigInstance.Instance().GetConstantFloatValue(35))
            {
                spriteLink.GetTransform("hand").gameObject.SetActive(true);
            }
            else
            {
                spriteLink.GetTransform("hand").gameObject.SetActive(false);
            }
        }

        if (lastlevel == 0)
        {
            lastlevel = HeroData.Instance.HeroLevel;
        }
        else
        {
            if (lastlevel < HeroData.Instance.HeroLevel)
            {
                // On iPhone only, a level-up schedules local pushes for every config whose lvLimit
                // lies in (old level, new level]. Each push set is therefore scheduled once, when
                // its level is first passed: old 9 and new 11 picks lvLimit 10 and 11.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    List<LocalPushBase> localPushType = ConfigInstance.Instance().GetAllLocalPush();
                    System.DateTime nowDate = Utility.GetDateTimeOfUTC(LocalServerTimeManager.Instance.GetNowTime());
                    int week = Utility.GetWeekDay(nowDate.Year, nowDate.Month, nowDate.Day);
                    for (int i = 0; i < localPushType.Count; i++)
                    {
                        LocalPushBase lpb = localPushType[i];
                        if (lpb.lvLimit > lastlevel && lpb.lvLimit <= HeroData.Instance.HeroLevel)
                        {
                            for (int j = 0; j < lpb.pushTimes; j++)
                            {
                                int day = 0;
                                // With week 0 the day offsets are j × (interval + 1), so interval
                                // 2 and pushTimes 3 give days 0, 3 and 6. Otherwise they start at
                                // Utility.WeekInterval from today to the config weekday and step
                                // by interval.
                                if (lpb.week == 0)
                                {
                                    day = j + lpb.interval * j;
                                }
                                else
                                {
                                    day = Utility.WeekInterval(lpb.week, week) + lpb.interval * j;
                                }
                                int pushTag = Consts.GetTruePushTag(lpb.id, day);
                                // Only configs with state 1 are launched; tags for the others are
                                // computed but not used.
                                if (lpb.state == 1)
                                {
                                    NativeInterface.LaunchLocalPush_Wrapper(pushTag, (int)Utility.GetNextDaysTime(day, lpb.m_hour, lpb.m_minute), LanguageManager.Instance.GetTextById(lpb.stringId));
                                }
                            }
                        }

                    }
                }
                // The new level is stored before the popup, so a later Refresh does not repeat it.
                // During a fight, ShowLvUp is deferred to the fight-end callback.
                lastlevel = HeroData.Instance.HeroLevel;
                if (FightController.Instance.IsFighting)
                {
                    FightController.Instance.SetFightEndDel(ShowLvUp);
                }
                else
                {
                    ShowLvUp();
                }
            }
            else if (lastlevel > HeroData.Instance.HeroLevel)
            {
                // A lower level only resyncs the stored value, with no popup.
                lastlevel = HeroData.Instance.HeroLevel;
            }
        }
        uint vipLevel = ConfigInstance.Instance().GetMyVIPLV();
        this.spriteLink.GetSpriteText("vipLv").text = vipLevel + string.Empty;


        if (lastVipLevel == -1)
        {
            lastVipLevel = (int)vipLevel;
        }
        else
        {
            // A drop in vipLevel leaves lastVipLevel at its old value, so the popup appears only
            // when a later value exceeds the highest one stored.
            if (vipLevel > lastVipLevel)
            {
                lastVipLevel = (int)vipLevel;
                if (FightController.Instance.IsFighting)
                {
                    FightController.Instance.SetFightEndDel(ShowVipLvUp);
                }
                else
                {
                    ShowVipLvUp();
                }
            }
        }
        RefreshHeroPrice();
        OnIconChange();
        RefreshBtnShow();
        RefreshFirstRechargeBtn();

        RefreshNewInfo();
    }
    /// <summary>
    /// Shows the formation's price through the mainMenu.worth string format.
    /// </summary>
    public void RefreshHeroPrice()
    {
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("price"), "mainMenu.worth", HeroData.Instance.GetFormation().GetPrice());
    }
    /// <summary>
    /// Refreshes the adventure panel and the level-gated buttons, closes any dialog in the error
    /// layer, then shows the level-up prefab. The level goes to TalkingData only when its account
    /// exists and the client is not YouMi Android; that client gets a native role report with
    /// argument 2 instead.
    /// </summary>
    private void ShowLvUp()
    {
        if (null != AdventurePanel.Instance)
        {
            AdventurePanel.Instance.RefreshSpec();
        }
        IPanelBase.RefreshAllLevelControlBtn();
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ERROR);
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_016LVUp)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 18, go);
        // Places the popup at z 10, the value of IMAGE_CHECK_TIME.
        go.gameObject.transform.localPosition = new Vector3(0, 0, IMAGE_CHECK_TIME);
        if (Consts.CLIENTTYPE != EClientType.ClientType_YouMi_Andriod)
        {
			if (TalkingDataManager.Instance.Account != null) {
				TalkingDataManager.Instance.Account.SetLevel((int)HeroData.Instance.HeroLevel);
			}
        }
        if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod)
        {
            NativeInterface.ReportRoleInfoWithYmAndroid_Wrapper(2);
        }
    }
    /// <summary>
    /// Same popup path as ShowLvUp with the VIP prefab, without the panel refreshes or any
    /// reporting.
    /// </summary>
    private void ShowVipLvUp()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ERROR);
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_061VIP_LVUp)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 18, go);
        go.gameObject.transform.localPosition = new Vector3(0, 0, IMAGE_CHECK_TIME);
    }
    /// <summary>
    /// Returns true and lights the store badge at the first level gift not yet bought whose VIP
    /// requirement is met. Failing that, it uses the first VIP gift whose vip exp requirement does
    /// not exceed total recharge. Gifts without a consumption config are skipped, and a false
    /// result leaves the badge as it was.
    /// </summary>
    private bool CheckGifts()
    {
        // 取得普通礼包第一个没否买的
        List<GiftTemplate> gifts1 = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType((uint)data.EGiftType.EGT_Level);
        if (gifts1 != null)
        {
            uint curVip = ConfigInstance.Instance().GetMyVIPLV();
            // 至少有一个礼包可以有VIP的也可以没有VIP
            for (int i = 0; i < gifts1.Count; i++)
            {
                // 判断是否已经购买过了
                if (HeroData.Instance.HasBoughtGiftID(gifts1[i].giftID))
                {
                    continue;
                }
                // 取得对应的费用
                ConsumptionTemplate consumtion = ConfigInstance.Instance().GetConsumption(gifts1[i].consumptionID);
                if (consumtion == null)
                {
                    continue;
                }

                // Vip都能买到
                if (curVip >= consumtion.GetConsumptionParamByType(data.EConsumptionParams.CP_VIPLevel))
                {
                    StartShowNewInfo(EN_ShowNewInfo.NewInfo_Store);
                    return true;
                }
            }
        }
        // 取得VIP礼包第一个没否买的
        List<GiftTemplate> gifts2 = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType((uint)data.EGiftType.EGT_VIP);
        if (gifts2 != null)
        {
            for (int i = 0; i < gifts2.Count; i++)
            {
                ConsumptionTemplate consumtion = ConfigInstance.Instance().GetConsumption(gifts2[i].consumptionID);
                if (consumtion == null)
                {
                    continue;
                }
                if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_TotalRecharge) >= consumtion.GetConsumptionParamByType(data.EConsumptionParams.CP_VipExp))
                {
                    StartShowNewInfo(EN_ShowNewInfo.NewInfo_Store);
                    return true;
                }
            }
        }
        return false;
    }
    public void RefreshFirstRechargeBtn()
    {
        // Swaps in the other sprite when the reward flag is 1 and leaves it unchanged otherwise.
        // MakePixelPerfect resizes the widget to the new sprite.
        if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_FirstRechargeRewardFetched) == 1)
        {
            spriteLink.GetPackedSprite("charge").spriteName = "024SHouChong05";
            spriteLink.GetPackedSprite("charge").MakePixelPerfect();
        }
    }
    /// <summary>
    /// The flag is set even when spriteLink is still null, so Refresh honours it later.
    /// </summary>
    public void HideHand()
    {
        isHidingHand = true;
        if (spriteLink != null)
        {
            spriteLink.GetTransform("hand").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Clears the hide flag and applies the same level rule as Refresh.
    /// </summary>
    public void ShowHand()
    {
        isHidingHand = false;
        if (HeroData.Instance.HeroLevel < (uint)ConfigInstance.Instance().GetConstantFloatValue(35))
        {
            spriteLink.GetTransform("hand").gameObject.SetActive(true);
        }
        else
        {
            spriteLink.GetTransform("hand").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// The default portrait comes from the role config keyed by job, gender and level. A custom
    /// HeroIcon, if set, loads asynchronously and replaces atlas and sprite through OnImageLoaded.
    /// A missing role config logs an error and leaves the icon as it was.
    /// </summary>
    public void OnIconChange()
    {
        RoleBase roleBase = ConfigInstance.Instance().GetRole(
            ConfigInstance.Instance().GetRoleImageId(
                HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Job),
                HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Gender),
                HeroData.Instance.HeroLevel));

        if (roleBase == null)
        {
            Debug.LogError("RoleBase config got failed!");
            return;
        }

        UISprite icon = spriteLink.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(icon, roleBase.iconAtlasPath, roleBase.iconSpriteName);

        string imgPath = HeroData.Instance.HeroIcon;
        if (!string.IsNullOrEmpty(imgPath))
        {
            ImageManager.Instance.GetTexture(imgPath, OnImageLoaded, icon);
        }
    }

    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // obj is the UISprite passed as state in OnIconChange.
        UISprite sprite = (UISprite)obj;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
    }

    private void RefreshActionForce()
    {
        UILabel xingdong = spriteLink.GetSpriteText("xingdong");
        PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar actioncurNum = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_ActionForce);
        string nstr = string.Empty;
        // Values above 99 show as ??, so 120 with max 100 gives ??/100 and the current value never
        // takes more than two digits.
        if (actioncurNum.m_Current > 99)
        {
            nstr = "??";
        }
        else
        {
            nstr = actioncurNum.m_Current + string.Empty;
        }
        xingdong.text = nstr + "/" + actioncurNum.m_Max;
    }
    /// <summary>
    /// Same two-digit rule for authentic air, written to the zhenqi label.
    /// </summary>
    private void RefreshAuthenticAir()
    {
        UILabel xingdong = spriteLink.GetSpriteText("zhenqi");
        PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar currentpi = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
        string nstr = string.Empty;
        if (currentpi.m_Current > 99)
        {
            nstr = "??";
        }
        else
        {
            nstr = currentpi.m_Current + string.Empty;
        }
        xingdong.text = nstr + "/" + currentpi.m_Max;
    }

    void HideGOsByMapType(EMapType mapType)
    {
        // Returns at once without entries; otherwise it walks the entries until one matches
        // mapType and stops there.
        if (mapHideGOs == null)
        {
            return;
        }
        for (int i = 0; i < mapHideGOs.Length; i++)
        {
            if (mapType == mapHideGOs[i].mapType)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Only acts while a MapController exists, and always passes CITY.
    /// </summary>
    public void OnMapSwitch()
    {
        if (MapController.Instance != null)
        {
            HideGOsByMapType(EMapType.CITY);
        }
    }

    public void HideMainMenu()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Activating triggers OnEnable and its Refresh first; buttons and layout are then refreshed
    /// once more.
    /// </summary>
    public void ShowMainMenu()
    {
        gameObject.SetActive(true);
        RefreshBtnShow();
    }

    /// <summary>
    /// Shared by Refresh and ShowMainMenu. ForceControleCommandLine runs the same RefreshBtn and
    /// reposition pair, but without the map step.
    /// </summary>
    private void RefreshBtnShow()
    {
        RefreshBtn();
        OnMapSwitch();
        RepositeCommandBtns();
    }

    private void OnClickSlaveBtn()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_071NuLi);
    }

    private void OnClickWarriorBtn()
    {
        // The returned controller is not kept. InnerStartShowNewInfo later looks it up by UI type
        // to suppress the matching badge while this view is open.
        BagShowController bsc = BagManager.Instance.CreateNewBagShowController(BagUIType.WarriorCheck);
    }

    private void OnClickFormationBtn()
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_009ZhenFa)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, go);
    }
    private void OnClickFBBtn()
    {
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(8);//G13028 点击GM的功能按钮自动寻路
        }
    }

    private void OnClickQiYu()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_011QiYu);
    }

    private void OnClickSkillBagBtn()
    {
        BagShowController bsc = BagManager.Instance.CreateNewBagShowController(BagUIType.SkillCheck);
    }
    private void OnClickEquipBagBtn()
    {
        BagShowController bsc = BagManager.Instance.CreateNewBagShowController(BagUIType.EquipCheck);
    }

    private void OnClickBagBtn()
    {
        BagShowController bsc = BagManager.Instance.CreateNewBagShowController(BagUIType.Package);
    }

    private void OnClickStoreBtn()
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_022ShangCheng)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, go);
    }

    private void OnClickInnBtn()
    {
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(2);// G13028 点击GM的功能按钮自动寻路
        }
    }

    /// <summary>
    /// Checks equipment, form-book and skill fragments in that order and stops at the first type
    /// with any rob flags. If none has flags, it shows the static.nofragment tip instead of the
    /// panel.
    /// </summary>
    private void OnClickRob()
    {
        bool canRob = false;
        List<uint> allRobTemplateIds;
        if (!canRob)
        {
            allRobTemplateIds = HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.IT_EquipFragment);
            if (allRobTemplateIds.Count > 0)
            {
                canRob = true;
            }
        }
        if (!canRob)
        {
            allRobTemplateIds = HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.IT_FormBookFragment);
            if (allRobTemplateIds.Count > 0)
            {
                canRob = true;
            }
        }
        if (!canRob)
        {
            allRobTemplateIds = HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.IT_SkillFragment);
            if (allRobTemplateIds.Count > 0)
            {
                canRob = true;
            }
        }
        if (canRob)
        {
            //open rob panel
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
                Consts.GamePrefabPath + Consts.GM_032Rob);
        }
        else
        {
            //tip player that there is no material to rob
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.nofragment"), string.Empty);
        }
    }
    /// <summary>
    /// Opens the message panel on tab index 1; OnClickWorldChatBtn below does the same.
    /// </summary>
    private void OnClickInfoBtn(GameObject go)
    {
        GameObject gmi = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi)) as GameObject;
        ITogglePanelBase itpb = gmi.GetComponent<ITogglePanelBase>();
        itpb.StartPanelIndex = 1;
        GameSceneController.Instance.ShowGO(0, 6, gmi);
    }
    private void OnClickWorldChatBtn(GameObject go)
    {
        GameObject gmi = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi)) as GameObject;
        ITogglePanelBase itpb = gmi.GetComponent<ITogglePanelBase>();
        itpb.StartPanelIndex = 1;
        GameSceneController.Instance.ShowGO(0, 6, gmi);
    }
    private void OnClickAssistant(GameObject go)
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou);
    }
    private void OnClickLunJian(GameObject go)
    {
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(1);//G13028 点击GM的功能按钮自动寻路 
        }
    }
    private void OnClickSystemConfig(GameObject go)
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_010SheZhi);
    }
    private void OnClickImageBtn(GameObject go)
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_031GeRenShuXin);
    }
    private void OnClickFriendBtn(GameObject go)
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_041HaoYou);
    }
    private void OnClickRechargeBtn(GameObject obj)
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, go);
    }
    private void OnClickGift()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_063KaiFuLibao);
    }
    private void OnClickGuild()
    {
        // Only acts while a MapController exists.
        if (MapController.Instance != null)
        {
            MapController.Instance.ShowHelloNpc(ENPCID.BangPai);
        }
    }


    private void OnClickLoginNotice()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
             GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
             Consts.GamePrefabPath + Consts.GM_065DengLuGongGao);
    }
    private void OnClickLianHua()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
             GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
             Consts.GamePrefabPath + Consts.GM_073LianHua);
    }
    private void OnClickSign25()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_072QianDao);
    }

    private void OnClickFeedBack()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_038Feedback);
    }
    private void OnClickPP()
    {
        // Does nothing when the PP instance is missing.
        if (PPInit.Instance() != null)
        {
            PPInit.Instance().ShowPPCenter();
        }
    }

    private void OnClickTB()
    {
        Debug.Log("Enter TB UserCenter....");
        NativeInterface.EnterUserCenter_Wrapper();
    }

    private void OnClickKY()
    {
        Debug.Log("Enter KY UserCenter...");
        NativeInterface.EnterKYUserCenter_Wrapper();
    }

    private void OnClickUCAndroid()
    {
        Debug.Log("Enter UC Android UserCenter...");
        UCInit.Instance().ShowUCCenter();
    }

    private void OnClickUMIAndriod()
    {
        Debug.Log("Enter UMI Android UserCenter...");
        NativeInterface.EnterUMIUserCenter_Wrapper();
    }

    private void OnClickItoolsIos()
    {
        Debug.Log("Enter Itools IOS UserCenter...");
        NativeInterface.EnterItoolsUserCenter_Wrapper();
    }

    private void OnClickI4()
    {
        Debug.Log("Enter I4 UserCenter...");
        NativeInterface.EnterI4UserCenter_Wrapper();
    }
    /// <summary>
    /// Only logs; no user-center call is made.
    /// </summary>
    private void OnClickDJIOS()
    {
        Debug.Log("Enter DJ UserCenter...");
    }
    private void OnClickXYIOS()
    {
        Debug.Log("Enter XY UserCenter...");
        NativeInterface.EnterXYUserCenter_Wrapper();
    }
    private void OnClickYmASIOS()
    {
        Debug.Log("Enter YmASIOS UserCenter...");
        NativeInterface.EnterYmAppStoreUserCenter_Wrapper();
    }
    private void OnClickYmAndroid()
    {
        NativeInterface.EnterYmAndroidUserCenter_Wrapper();
    }
    private void OnClickAnZhiAndroid()
    {
        NativeInterface.EnterAnZhiAndroidUserCenter_Wrapper();
    }

    /// <summary>
    /// Re-evaluates six badge sources. The adventure and message badges are polled in OnUpdate
    /// instead, and the sign badge only changes through RefreshSignNewInfo.
    /// </summary>
    public void RefreshNewInfo()
    {
        RefreshWarriorNewInfo();
        RefreshTemplateNewInfo();
        RefreshDailyTargetNewInfo();
        RefreshSwordNewInfo();
        RefreshOpenServerGiftNewInfo();
        RefreshInnNewInfo();
    }

    public void RefreshWarriorNewInfo()
    {
        if (ExistInfoManager.Instance.hasNewWarriorSoul())
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Warrior);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Warrior);
        }
    }

    public void RefreshTemplateNewInfo()
    {
        if (ExistInfoManager.Instance.HasNewTemplate())
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Bag);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Bag);
        }
    }

    public void RefreshDailyTargetNewInfo()
    {
        if (HeroData.Instance.GetNotRewardedDailyTarget() > 0)
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_DailyTarget);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_DailyTarget);
        }
    }

    public void RefreshSwordNewInfo()
    {
        // Entering needs the authentic air cost from the consumption config named by constant 905;
        // with no config the cost is 0.
        uint enterCost = ConfigInstance.Instance().SCGetConstantValueById(905);
        ConsumptionTemplate en = ConfigInstance.Instance().GetConsumption(enterCost);
        uint cost = 0;
        if (en != null)
        {
            cost = en.GetConsumptionParamByType(EConsumptionParams.CP_AuthenticAir);
        }
        uint curr = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
        // Lit when today's challenges are below bought extras plus constant 906, the cost is
        // affordable and the panel has not been opened. With 906 = 5, one bought and four used, 4
        // < 6 lights it.
        if (HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_SwordArenaChallengeTimes) < HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_SwordArenaExtraBuyTimes) + ConfigInstance.Instance().SCGetConstantValueById(906) &&
           cost <= curr && !HeroData.Instance.hasOpenLunJianPanel)
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Sword);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Sword);
        }
    }

    /// <summary>
    /// Only lights the badge and its signAni effect; turning them off is done in
    /// CheckOpenServerGift.
    /// </summary>
    public void RefreshOpenServerGiftNewInfo()
    {
        List<GiftTemplate> gifts = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType((uint)data.EGiftType.EGT_NewServer);
        if (gifts == null)
        {
            return;
        }
        for (int i = 0; i < gifts.Count; i++)
        {
            if (!HeroData.Instance.HasBoughtGiftID(gifts[i].giftID))
            {
                ConsumptionTemplate m_consumptionTmp = ConfigInstance.Instance().GetConsumption(gifts[i].consumptionID);
                // The first unbought gift whose login-day requirement is met ends the scan. With
                // gifts needing 1, 3 and 5 days, the first one bought, and 3 login days, the
                // second gift lights the badge.
                if (m_consumptionTmp.GetConsumptionParamByType(EConsumptionParams.CP_LoginDays) <=
                        HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_LoginDays))
                {
                    StartShowNewInfo(EN_ShowNewInfo.NewInfo_OpenServerGift);
                    spriteLink.GetTransform("signAni").gameObject.SetActive(true);
                    break;
                }
            }
        }
    }

    public void RefreshInnNewInfo()
    {
        // Lit while either summon kind 2 or kind 3 is free.
        if (HeroData.Instance.CanFreeSummon(2) || HeroData.Instance.CanFreeSummon(3))
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Inn);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Inn);
        }
    }
    public void RefreshSignNewInfo()
    {
        // A flag of 0 always lights the badge. With flag 1 the badge stays when the config has
        // more units than tdsi_haveGetNum and the unit at index haveGetNum - 1 has vip_level above
        // 0. Otherwise the badge is cleared.
        if (HeroData.Instance.tdsi_todayGetFlag == 0)
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Sign);
        }
        else if (HeroData.Instance.tdsi_todayGetFlag == 1 && HeroData.Instance.tdsi_cfg_DB != null &&
                HeroData.Instance.tdsi_cfg_DB.cfg_units.Count > HeroData.Instance.tdsi_haveGetNum && HeroData.Instance.tdsi_cfg_DB.cfg_units[(int)HeroData.Instance.tdsi_haveGetNum - 1].vip_level > 0)
        {
            // 检查下一日签到奖励的是否VIP奖励
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Sign);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Sign);
        }
    }

    public void StartShowNewInfo(EN_ShowNewInfo en)
    {
        // The Contains check makes a repeated start a no-op.
        if (nowNewInfo.Contains(en))
        {
            return;
        }
        // The key is added before InnerStartShowNewInfo. If the matching panel is already open,
        // the inner call invokes StopShowNewInfo, whose Contains check needs the key present in
        // order to remove it again.
        nowNewInfo.Add(en);
        InnerStartShowNewInfo(en);
        // Every change re-evaluates the command button badge. For the NewInfo_Command key itself,
        // the recursion ends at the Contains check.
        CommandLine_OnNewMsg();
    }

    private void InnerStartShowNewInfo(EN_ShowNewInfo en)
    {
        if (allNewInfoTransforms == null)
        {
            return;
        }
        // Each case suppresses the badge while the screen it points to is already open. The daily
        // target and sword badges are also suppressed while their menu button is inactive.
        switch (en)
        {
            case EN_ShowNewInfo.NewInfo_Warrior:
                {
                    if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck) != null)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Warrior);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_Equip:
                {
                    if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck) != null)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Equip);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_Skill:
                {
                    if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.SkillCheck) != null)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Skill);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_Sign:
                {
                    if (AssistantSubSign.Instance != null)
                    {
                        // This case returns without StopShowNewInfo, so the key stays in
                        // nowNewInfo while its marker is not shown. Later StartShowNewInfo calls
                        // for it return early at the Contains check.
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_Adventure:
                {
                    if (AdventurePanel.Instance != null)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Adventure);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_Msg:
                {
                    if (MessagePanel.Instance != null)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Msg);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_Bag:
                {
                    if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.Package) != null)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Bag);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_DailyTarget:
                {
                    if (AssistantPanel.Instance != null || !spriteLink.GetButton("nvpu").gameObject.activeSelf)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_DailyTarget);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_Sword:
                {
                    if (LunJianPanel.Instance != null || !spriteLink.GetButton("arena").gameObject.activeSelf)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Sword);
                        return;
                    }
                    break;
                }
            case EN_ShowNewInfo.NewInfo_OpenServerGift:
                {
                    if (LoginRafflePanel.Instance != null)
                    {
                        StopShowNewInfo(EN_ShowNewInfo.NewInfo_OpenServerGift);
                        return;
                    }
                    break;
                }
        }
        // Every marker registered for the key is shown with scale one; null transforms are
        // skipped.
        for (int i = 0; i < allNewInfoTransforms.Length; i++)
        {
            if (allNewInfoTransforms[i].type == en)
            {
                if (allNewInfoTransforms[i].trans == null)
                {
                    continue;
                }
                allNewInfoTransforms[i].trans.gameObject.SetActive(true);
                allNewInfoTransforms[i].trans.localScale = Vector3.one;
            }
        }
    }

    public void StopShowNewInfo(EN_ShowNewInfo en)
    {
        if (!nowNewInfo.Contains(en))
        {
            return;
        }
        // Markers are hidden before the key is removed. The key's absence is what later lets
        // StartShowNewInfo show them again.
        InnerStopShowNewInfo(en);
        nowNewInfo.Remove(en);
        CommandLine_OnNewMsg();
    }

    private void InnerStopShowNewInfo(EN_ShowNewInfo en)
    {
        if (allNewInfoTransforms == null)
        {
            return;
        }
        for (int i = 0; i < allNewInfoTransforms.Length; i++)
        {
            if (allNewInfoTransforms[i].type == en)
            {
                if (allNewInfoTransforms[i].trans == null)
                {
                    continue;
                }
                allNewInfoTransforms[i].trans.gameObject.SetActive(false);
                allNewInfoTransforms[i].trans.localScale = Vector3.zero;
            }
        }
    }

    private void InitCommandLineWhenEnter(bool open)
    {
        // Runs once, from Awake; the flag guards against any further call.
        if (commandLineInited)
        {
            return;
        }
        commandLineInited = true;
        lastWorldChatTrans = spriteLink.GetTransform("lastWorldChat");
        lineTop = spriteLink.GetTransform("lineTop");
        lineDown = spriteLink.GetTransform("lineDown");
        rowRight = spriteLink.GetTransform("rowRight");
        commandBtn = spriteLink.GetButton("btnCommend");
        commandBtnTrans = spriteLink.GetTransform("commandBtn");
        dynamicTrans = spriteLink.GetTransform("dynamic");
        // The toggle button is wired here rather than in Awake, together with the bar transforms
        // it moves.
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(commandBtn.gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickCommand";

        shouldCheckNewInfo.Add(EN_ShowNewInfo.NewInfo_Bag);
        shouldCheckNewInfo.Add(EN_ShowNewInfo.NewInfo_Friend);
        shouldCheckNewInfo.Add(EN_ShowNewInfo.NewInfo_Inn);

        if (open)
        {
            // Open layout: the chat line sits left by its width plus 200 (300 wide goes to x
            // -500), both bars sit at their origin and the toggle is unrotated.
            float lptsx = NGUIMath.CalculateRelativeWidgetBounds(lastWorldChatTrans).size.x + COMMAND_MOVE_PLUS;
            lastWorldChatTrans.localPosition = new Vector3(-lptsx, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            lineDown.localPosition = Vector3.zero;
            rowRight.localPosition = Vector3.zero;
            commandBtnTrans.localEulerAngles = new Vector3(0, 0, 0);
        }
        else
        {
            // Closed layout: lineDown moves right by its width plus 200, rowRight moves down by
            // its height plus 200, and the toggle turns 90 degrees.
            float width = NGUIMath.CalculateRelativeWidgetBounds(lineDown).size.x + COMMAND_MOVE_PLUS;
            lineDown.localPosition = new Vector3(width, lineDown.localPosition.y, lineDown.localPosition.z);
            width = -(NGUIMath.CalculateRelativeWidgetBounds(rowRight).size.y + COMMAND_MOVE_PLUS);
            rowRight.localPosition = new Vector3(rowRight.localPosition.x, width, rowRight.localPosition.z);
            commandBtnTrans.localEulerAngles = new Vector3(0, 0, 90);
        }

        nowIsOpen = open;
    }

    private void OnClickCommand()
    {
        ControlCommandLine(!nowIsOpen);
    }

    public void ControlCommandLine(bool open)
    {
        // Calls for the current state, and any call while a tween runs, return without change;
        // nowIsOpen switches immediately and the tween then catches up.
        if (nowIsOpen == open)
        {
            return;
        }

        if (isCommandLineActing)
        {
            return;
        }
        isCommandLineActing = true;

        nowIsOpen = open;
        if (!nowIsOpen)
        {
            // Closing brings the chat line back to x 0 while the bars slide out to the same
            // offsets InitCommandLineWhenEnter uses. Only the rotation tween has a finish
            // callback, so OnCommandLineActEnd runs once per transition.
            TweenPosition tplp = lastWorldChatTrans.gameObject.AddComponent<TweenPosition>();
            tplp.from = lastWorldChatTrans.localPosition;
            tplp.to = new Vector3(0, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            tplp.duration = tweenTime;
            tplp = lineDown.gameObject.AddComponent<TweenPosition>();
            tplp.from = lineDown.localPosition;
            float lptsx = NGUIMath.CalculateRelativeWidgetBounds(lineDown).size.x + COMMAND_MOVE_PLUS;
            tplp.to = new Vector3(lptsx, lineDown.localPosition.y, lineDown.localPosition.z);
            tplp.duration = tweenTime;
            tplp = rowRight.gameObject.AddComponent<TweenPosition>();
            tplp.from = rowRight.localPosition;
            lptsx = -(NGUIMath.CalculateRelativeWidgetBounds(rowRight).size.y + COMMAND_MOVE_PLUS);
            tplp.to = new Vector3(rowRight.localPosition.x, lptsx, rowRight.localPosition.z);
            tplp.duration = tweenTime;
            TweenRotation trp = commandBtnTrans.gameObject.AddComponent<TweenRotation>();
            trp.from = Vector3.zero;
            trp.to = new Vector3(0, 0, 90);
            trp.duration = tweenTime;
            trp.callWhenFinished = "OnCommandLineActEnd";
            trp.eventReceiver = this.gameObject;
        }
        else
        {
            // Opening reverses that: the chat line slides left out of view and both bars and the
            // toggle return to zero.
            TweenPosition tplp = lastWorldChatTrans.gameObject.AddComponent<TweenPosition>();
            tplp.from = lastWorldChatTrans.localPosition;
            float lptsx = NGUIMath.CalculateRelativeWidgetBounds(lastWorldChatTrans).size.x + COMMAND_MOVE_PLUS;
            tplp.to = new Vector3(-lptsx, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            tplp.duration = tweenTime;
            tplp = lineDown.gameObject.AddComponent<TweenPosition>();
            tplp.from = lineDown.localPosition;
            tplp.to = Vector3.zero;
            tplp.duration = tweenTime;
            tplp = rowRight.gameObject.AddComponent<TweenPosition>();
            tplp.from = rowRight.localPosition;
            tplp.to = Vector3.zero;
            tplp.duration = tweenTime;
            TweenRotation trp = commandBtnTrans.gameObject.AddComponent<TweenRotation>();
            trp.from = new Vector3(0, 0, 90);
            trp.to = Vector3.zero;
            trp.duration = tweenTime;
            trp.callWhenFinished = "OnCommandLineActEnd";
            trp.eventReceiver = this.gameObject;
        }

        // The command badge is updated at once for the new state, before the tween ends.
        CommandLine_OnNewMsg();
    }

    /// <summary>
    /// Jumps straight to the target layout. OnCommandLineActEnd first removes any running tweens
    /// and clears isCommandLineActing. Opening also refreshes the buttons and repositions the
    /// grids.
    /// </summary>
    public void ForceControleCommandLine(bool open)
    {
        OnCommandLineActEnd();
        nowIsOpen = open;
        if (!nowIsOpen)
        {
            lastWorldChatTrans.localPosition = new Vector3(0, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            float lptsx = NGUIMath.CalculateRelativeWidgetBounds(lineDown).size.x + COMMAND_MOVE_PLUS;
            lineDown.localPosition = new Vector3(lptsx, lineDown.localPosition.y, lineDown.localPosition.z);
            lptsx = -(NGUIMath.CalculateRelativeWidgetBounds(rowRight).size.y + COMMAND_MOVE_PLUS);
            rowRight.localPosition = new Vector3(rowRight.localPosition.x, lptsx, rowRight.localPosition.z);
            commandBtnTrans.localEulerAngles = new Vector3(0, 0, 90);
        }
        else
        {
            float lptsx = NGUIMath.CalculateRelativeWidgetBounds(lastWorldChatTrans).size.x + COMMAND_MOVE_PLUS;
            lastWorldChatTrans.localPosition = new Vector3(-lptsx, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            lineDown.localPosition = Vector3.zero;
            rowRight.localPosition = Vector3.zero;
            commandBtnTrans.localEulerAngles = Vector3.zero;

            RefreshBtn();
            RepositeCommandBtns();
        }
        CommandLine_OnNewMsg();
    }

    /// <summary>
    /// Destroys each tween component the transition added and unlocks ControlCommandLine. It is
    /// called by the rotation tween's finish event and by ForceControleCommandLine.
    /// </summary>
    private void OnCommandLineActEnd()
    {
        if (lastWorldChatTrans.GetComponent<TweenPosition>() != null)
        {
            Destroy(lastWorldChatTrans.GetComponent<TweenPosition>());
        }
        if (lineDown.GetComponent<TweenPosition>() != null)
        {
            Destroy(lineDown.GetComponent<TweenPosition>());
        }
        if (rowRight.GetComponent<TweenPosition>() != null)
        {
            Destroy(rowRight.GetComponent<TweenPosition>());
        }
        if (commandBtnTrans.GetComponent<TweenRotation>() != null)
        {
            Destroy(commandBtnTrans.GetComponent<TweenRotation>());
        }
        isCommandLineActing = false;
    }

    /// <summary>
    /// Open bars show their own markers, so the command button badge is cleared. Closed bars light
    /// it when any key in shouldCheckNewInfo is active, such as a new bag item.
    /// </summary>
    private void CommandLine_OnNewMsg()
    {
        if (nowIsOpen)
        {
            RemoveNewMsgForCommandCtrlBtn();
        }
        else
        {
            bool hasNewMsg = false;
            foreach (EN_ShowNewInfo show in shouldCheckNewInfo)
            {
                if (nowNewInfo.Contains(show))
                {
                    hasNewMsg = true;
                    break;
                }
            }
            if (hasNewMsg)
            {
                AddNewMsgForCommandCtrlBtn();
            }
            else
            {
                RemoveNewMsgForCommandCtrlBtn();
            }
        }
    }

    private void AddNewMsgForCommandCtrlBtn()
    {
        // Skipped while the toggle button is missing or inactive.
        if (commandBtn == null || !commandBtn.gameObject.active)
        {
            return;
        }
        StartShowNewInfo(EN_ShowNewInfo.NewInfo_Command);
    }

    private void RemoveNewMsgForCommandCtrlBtn()
    {
        // Same guard as AddNewMsgForCommandCtrlBtn, so the badge is not touched while the toggle
        // is hidden.
        if (commandBtn == null || !commandBtn.gameObject.active)
        {
            return;
        }
        StopShowNewInfo(EN_ShowNewInfo.NewInfo_Command);
    }

    /// <summary>
    /// lineTop is laid out by a UITable and the other three containers by UIGrid; each missing
    /// component is skipped.
    /// </summary>
    public void RepositeCommandBtns()
    {
        UITable tble = lineTop.GetComponent<UITable>();
        if (tble != null)
        {
            tble.Reposition();
        }
        UIGrid grid = lineDown.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
        grid = rowRight.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
        grid = dynamicTrans.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }
    private void OnClickOpenMail()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
               GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
               Consts.GamePrefabPath + Consts.GM_037Mail);
    }
    public void CheckMail()
    {
        Transform mail = spriteLink.GetTransform("mail");
        // The nested Nom label shows the count of sorted mail gift ids. Zero hides the mail entry,
        // and the dynamic grid is repositioned either way.
        int num = HeroData.Instance.GetSortedMailGiftIds().Count;
        if (num > 0)
        {
            mail.gameObject.SetActive(true);
            mail.localScale = Vector3.one;
            mail.FindChild("Nom").FindChild("Nom").GetComponent<UILabel>().text = string.Empty + num;
        }
        else
        {
            mail.gameObject.SetActive(false);
            mail.localScale = Vector3.zero;
        }
        UIGrid grid = dynamicTrans.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }
    private void OnClickGamble(GameObject obj)
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_056DuBo)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, go);
    }
    public void CheckSysIcon(GCSysIconShowAck data)
    {
        // Only the gamble raffle id is handled; a type of 0 hides the entry and any other type
        // shows it.
        uint sysIconId = data.id;
        switch (sysIconId)
        {
            case (uint)ESysIconType.ESIT_GambleRaffle:
                Transform gambling = spriteLink.GetTransform("gamble");
                if (data.type == (int)funUnlockManager.ESysIconActiveState.ESYSICON_INACTIVE)
                {
                    gambling.gameObject.SetActive(false);
                    gambling.localScale = Vector3.zero;
                }
                else
                {
                    gambling.gameObject.SetActive(true);
                    gambling.localScale = Vector3.one;
                }
                break;
            default:
                Debug.LogError("The sysIcon Type is Error.");
                break;
        }

        // The dynamic grid is repositioned for every id, including the ones that only log.
        UIGrid grid = dynamicTrans.GetComponent<UIGrid>();
        //reset all the layout.
        grid.Reposition();
    }

    public void CheckOpenServerGift()
    {
        List<GiftTemplate> gifts = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType((uint)data.EGiftType.EGT_NewServer);
        if (gifts == null)
        {
            return;
        }
        // The button shows while any gift is unbought, and the badge is cleared only when no
        // unbought gift meets its login days. With one of three gifts bought, the rest needing 5
        // and 7 days, and 3 login days, the button stays visible with no badge.
        bool canShow = false;
        bool canAni = false;
        for (int i = 0; i < gifts.Count; i++)
        {
            if (!HeroData.Instance.HasBoughtGiftID(gifts[i].giftID))
            {
                canShow = true;
                ConsumptionTemplate m_consumptionTmp = ConfigInstance.Instance().GetConsumption(gifts[i].consumptionID);
                if (m_consumptionTmp.GetConsumptionParamByType(EConsumptionParams.CP_LoginDays) <=
                        HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_LoginDays))
                {
                    canAni = true;
                    break;
                }
            }
        }
        if (!canAni)
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_OpenServerGift);
            spriteLink.GetTransform("signAni").gameObject.SetActive(false);
        }
        spriteLink.GetButton("gift").gameObject.SetActive(canShow);
        UIGrid grid = dynamicTrans.GetComponent<UIGrid>();
        // reset all the layout.
        grid.Reposition();
    }

    private void CheckNotViewMsg()
    {
        // Skipped while the message panel is open, where InnerStartShowNewInfo would suppress the
        // badge anyway.
        if (MessagePanel.Instance != null)
        {
            return;
        }
        bool hasUnViewedMsg = false;
        // The first message type with unviewed messages lights the badge; if none has any, it is
        // cleared.
        foreach (EMessageType emt in System.Enum.GetValues(typeof(EMessageType)))
        {
            if (ChatDataManager.Instance.GetNotViewedMsgCount(emt) > 0)
            {
                StartShowNewInfo(EN_ShowNewInfo.NewInfo_Msg);
                hasUnViewedMsg = true;
                break;
            }
        }
        if (!hasUnViewedMsg)
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Msg);
        }
    }

    /// <summary>
    /// Sends an empty request. OnUpdate calls it while HeroNotCheckedIcon is non-empty, so it
    /// repeats every 10 seconds until that value changes.
    /// </summary>
    private void SendCGChangeIconStatusReq()
    {
        CGChangeIconStatusReq req = new CGChangeIconStatusReq();
        GSNetManager.Instance.SendData("protocol.CGChangeIconStatusReq", req, false);
    }

    /// <summary>
    /// Refreshes the buttons, opens the bars with a tween, and starts the reveal animation 0.2
    /// seconds later, after the 0.1-second tween has had time to finish.
    /// </summary>
    public void ShowNewFunctionBtn()
    {
        if (spriteLink == null)
        {
            return;
        }
        RefreshBtnShow();
        ControlCommandLine(true);
        StartCoroutine(WaitAndPlayNewFunsAni(0.2f));
    }

    private IEnumerator WaitAndPlayNewFunsAni(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (HeroData.Instance.GetNewFunBtnList().Count > 0)
        {
            PlayNewFunsAni();
        }
    }

    /// <summary>
    /// Handles only the first name in the list. It hides that button by zero scale, shows the
    /// animation prefab with the button's background sprite, and waits for a click on the prefab.
    /// </summary>
    private void PlayNewFunsAni()
    {
        if (HeroData.Instance.GetNewFunBtnList().Count <= 0)
        {
            return;
        }

        UIButton button = spriteLink.GetButton(HeroData.Instance.GetNewFunBtnList()[0]);
        if (button == null)
        {
            return;
        }

        button.transform.localScale = Vector3.zero;
        string name = button.transform.Find("Background").GetComponent<UISprite>().spriteName;

        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani016_NewFunc)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 10, go);
        go.transform.Find("Background").GetComponent<UISprite>().spriteName = name;
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(go);
        msg.functionName = "OnClickPlayNewFunAni";
        msg.target = this.gameObject;
    }

    private void OnClickPlayNewFunAni(GameObject go)
    {
        // Snaps the bars open so the target button has its final position before it is measured.
        ForceControleCommandLine(true);
        go.transform.Find("Label").gameObject.SetActive(false);
        if (HeroData.Instance.GetNewFunBtnList().Count <= 0)
        {
            return;
        }

        UIButton button = spriteLink.GetButton(HeroData.Instance.GetNewFunBtnList()[0]);
        if (button == null)
        {
            return;
        }

        Transform target = button.transform;
        Vector3 originP = target.localPosition;
        // Sums local positions from the button up to and including this menu's own transform, with
        // no scale or rotation applied. The loop expects the button to sit under this GameObject.
        while (target != gameObject.transform)
        {
            target = target.parent;
            originP += target.localPosition;
        }

        TweenPosition tp = go.AddComponent<TweenPosition>();
        tp.from = go.transform.localPosition;
        tp.to = originP;
        tp.eventReceiver = this.gameObject;
        tp.duration = 0.5f;
        tp.callWhenFinished = "ResetPosition";
        // The tween carries the real button in its data so that ResetPosition can restore it.
        tp.data = button.gameObject;
    }

    /// <summary>
    /// Releases the first list entry, closes the module-layer dialog and restores the button's
    /// scale. It then calls PlayNewFunsAni again for the next entry until the list is empty.
    /// </summary>
    private void ResetPosition(UITweener tweener)
    {
        HeroData.Instance.ReleaseNewFunBtnList(HeroData.Instance.GetNewFunBtnList()[0]);
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);

        GameObject ctnBtn = (GameObject)tweener.data;
        ctnBtn.transform.localScale = Vector3.one;
        if (HeroData.Instance.GetNewFunBtnList().Count > 0)
        {
            PlayNewFunsAni();
        }
    }

    /// <summary>
    /// The role id goes into the data of the button's UIButtonMessage and is read back in
    /// OnClickCheckPlayerInfo.
    /// </summary>
    public void ShowCheckBtn(uint roleId)
    {
        UIButton btn = spriteLink.GetButton("checkPlayerInfo");
        if (!btn.gameObject.activeSelf)
        {
            btn.gameObject.SetActive(true);
        }
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.data = roleId;
    }

    public void HideCheckBtn()
    {
        UIButton btn = spriteLink.GetButton("checkPlayerInfo");
        if (btn.gameObject.activeSelf)
        {
            btn.gameObject.SetActive(false);
        }
    }

    private void OnClickCheckPlayerInfo(GameObject go)
    {
        // Hides the button first, then requests the full info for the stored role id with the
        // OTHER hero type. The same PBHero is passed along as state to DetateHero.
        HideCheckBtn();
        uint roleId = (uint)go.GetComponent<UIButtonMessage>().data;
        PBHero theHero = new PBHero()
        {
            id = roleId,
            type = (uint)funUnlockManager.PBHeroType.OTHER,
        };
        LocalCacheInfoController.Instance.GetAllPlayerInfo(theHero, DetateHero, theHero);
    }

    /// <summary>
    /// A null info shows nothing; otherwise the view-other-player prefab is shown and filled with
    /// the info and the requesting PBHero.
    /// </summary>
    private void DetateHero(PlayerAllInfo info, object obj)
    {
        if (info == null)
        {
            return;
        }
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 12, go);

        CheckPlayerInfoController controller = go.GetComponent<CheckPlayerInfoController>();
        controller.SetInfo(info, (PBHero)obj);
    }
}
