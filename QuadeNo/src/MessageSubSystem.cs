/*
 * Shows the system message list in a dynamic scrolling grid, backed partly by the chat database
 * and partly by an in-memory list. On the first count request it loads up to PRELOAD_NUM rows from
 * a descending select into memory and treats every remaining stored row as a database row read one
 * at a time by offset, so a row index maps either to a database offset or to a memory slot.
 * FetchGO builds a pooled row with the parts every sub_type shares and blanks the rest, and InitGO
 * then fills the type-specific parts, first requesting the sender's base info through a callback
 * for sub_types that need it. Buttons on a row send add-enemy or respect requests or start a
 * counter-attack fight, and messages received at runtime are appended to the memory list.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

public class MessageSubSystem : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before Awake and after
    /// the panel is destroyed.
    /// </summary>
    private static MessageSubSystem instance = null;
    public static MessageSubSystem Instance
    {
        get { return MessageSubSystem.instance; }
    }

    #region 常量

    /// <summary>
    /// With 100 stored system messages, the first GetContentCount keeps 30 in memoryStoredList and
    /// leaves dbMsgCount at 70, which are read row by row from the database.
    /// </summary>
    private const int PRELOAD_NUM = 30;

    #endregion

    #region 引用

    /// <summary>
    /// 根引用
    /// </summary>
    private SpriteLink spriteLink;

    /// <summary>
    /// 滚动列表
    /// </summary>
    private ScrollList msgList;

    #endregion

    #region 成员
    /// <summary>
    /// 从数据库中提取的消息条数
    /// </summary>
    private int dbMsgCount;

    /// <summary>
    /// 缓存已提取的消息
    /// </summary>
    private List<MessageData> memoryStoredList = new List<MessageData>();

    /// <summary>
    /// 是否需要拉取玩家基本信息
    /// </summary>
    private Dictionary<uint, bool> needFetchPlayerInfo = new Dictionary<uint, bool>();

    /// <summary>
    /// 消息类型对应的名称
    /// </summary>
    private Dictionary<uint, string> msgTypeName = new Dictionary<uint, string>();

    /// <summary>
    /// 默认消息类型名称
    /// </summary>
    private string defaultTypeName = string.Empty;

    /// <summary>
    /// 消息类型对应的图片名称
    /// </summary>
    private Dictionary<uint, string> msgTypeSpriteName = new Dictionary<uint, string>();

    /// <summary>
    /// 默认消息类型的图片名称
    /// </summary>
    private string defaultTypeSpriteName = string.Empty;

    /// <summary>
    /// 胜利图片名称
    /// </summary>
    private string winIcon = "044Sheng";

    /// <summary>
    /// 失败图片名称
    /// </summary>
    private string loseIcon = "044Bai";

    /// <summary>
    /// 是否已初始化了默认的消息数据
    /// </summary>
    private bool isDBMsgPreloaded = false;

    #endregion

    #region 接口

    /// <summary>
    /// Fills three lookup tables keyed by message sub_type before any row is built: whether the
    /// sender's base info must be fetched, the localized type label and the background sprite name;
    /// sub_types missing from a table fall back to the default values set here.
    /// </summary>
    private void Awake()
    {
        MessageSubSystem.instance = this;

        // Only types marked true go through the base-info request in InitGO, and the type handlers
        // that read md.playerBaseInfo rely on that, so a new sub_type whose handler reads it must
        // be marked true here.
        needFetchPlayerInfo[(uint)MessageType.MessageType_SYSTEM] = false;
        needFetchPlayerInfo[(uint)MessageType.MessageType_GUILD] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_FRIEND] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_HERO] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_MESSAGE] = false;
        needFetchPlayerInfo[(uint)MessageType.MessageType_JOUST_WIN] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_JOUST_LOSE] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_JOUST_CHEST] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_COUNTER_ATTACK_WIN] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_COUNTER_ATTACK_LOSE] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_BWIPE_WIN] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_BWIPE_LOSE] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_SWORD_WIN] = true;
        needFetchPlayerInfo[(uint)MessageType.MessageType_SWORD_LOSE] = true;
        // Fallback for sub_types absent from needFetchPlayerInfo; with false, such rows are filled
        // at once without base info.
        defaultNeedFetch = false;

        // Win, lose and chest variants of one activity share one label and one background sprite;
        // the outcome is shown separately through the fightResult sprite in the type handlers.
        msgTypeName[(uint)MessageType.MessageType_SYSTEM] = LanguageManager.Instance.GetTextById("msg.sys.notice");
        msgTypeName[(uint)MessageType.MessageType_GUILD] = LanguageManager.Instance.GetTextById("msg.sys.guild");
        msgTypeName[(uint)MessageType.MessageType_FRIEND] = LanguageManager.Instance.GetTextById("msg.sys.friend");
        msgTypeName[(uint)MessageType.MessageType_HERO] = LanguageManager.Instance.GetTextById("msg.sys.rob");
        msgTypeName[(uint)MessageType.MessageType_MESSAGE] = LanguageManager.Instance.GetTextById("msg.sys.msg");
        msgTypeName[(uint)MessageType.MessageType_JOUST_WIN] = LanguageManager.Instance.GetTextById("msg.sys.joust");
        msgTypeName[(uint)MessageType.MessageType_JOUST_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.joust");
        msgTypeName[(uint)MessageType.MessageType_JOUST_CHEST] = LanguageManager.Instance.GetTextById("msg.sys.joust");
        msgTypeName[(uint)MessageType.MessageType_COUNTER_ATTACK_WIN] = LanguageManager.Instance.GetTextById("msg.sys.counterAttack");
        msgTypeName[(uint)MessageType.MessageType_COUNTER_ATTACK_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.counterAttack");
        msgTypeName[(uint)MessageType.MessageType_BWIPE_WIN] = LanguageManager.Instance.GetTextById("msg.sys.slot");
        msgTypeName[(uint)MessageType.MessageType_BWIPE_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.slot");
        msgTypeName[(uint)MessageType.MessageType_SWORD_WIN] = LanguageManager.Instance.GetTextById("msg.sys.sword");
        msgTypeName[(uint)MessageType.MessageType_SWORD_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.sword");
        defaultTypeName = LanguageManager.Instance.GetTextById("msg.sys.msg");

        // Assigned as given to the row's typeBG sprite in FetchGO; several types reuse the same
        // name.
        msgTypeSpriteName[(uint)MessageType.MessageType_SYSTEM] = "014HuaWen23_02";
        msgTypeSpriteName[(uint)MessageType.MessageType_GUILD] = "014HuaWen23_01";
        msgTypeSpriteName[(uint)MessageType.MessageType_FRIEND] = "014HuaWen23_03";
        msgTypeSpriteName[(uint)MessageType.MessageType_HERO] = "014HuaWen23_06";
        msgTypeSpriteName[(uint)MessageType.MessageType_MESSAGE] = "014HuaWen23_02";
        msgTypeSpriteName[(uint)MessageType.MessageType_JOUST_WIN] = "014HuaWen23_01";
        msgTypeSpriteName[(uint)MessageType.MessageType_JOUST_LOSE] = "014HuaWen23_01";
        msgTypeSpriteName[(uint)MessageType.MessageType_JOUST_CHEST] = "014HuaWen23_01";
        msgTypeSpriteName[(uint)MessageType.MessageType_COUNTER_ATTACK_WIN] = "014HuaWen23_01";
        msgTypeSpriteName[(uint)MessageType.MessageType_COUNTER_ATTACK_LOSE] = "014HuaWen23_01";
        msgTypeSpriteName[(uint)MessageType.MessageType_BWIPE_WIN] = "014HuaWen23_04";
        msgTypeSpriteName[(uint)MessageType.MessageType_BWIPE_LOSE] = "014HuaWen23_04";
        msgTypeSpriteName[(uint)MessageType.MessageType_SWORD_WIN] = "014HuaWen23_05";
        msgTypeSpriteName[(uint)MessageType.MessageType_SWORD_LOSE] = "014HuaWen23_05";
        defaultTypeSpriteName = "014HuaWen23_02";

        // The root SpriteLink is read here so that OnStart can look up the scroll list by name.
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        base.OnStart();
        msgList = spriteLink.GetScroll("list");
        // The provider is constructed with this panel; GetContentCount, FetchGO, InitGO and
        // ReleaseGO have the shape that a provider such as WorldChatContentProvider forwards grid
        // calls to.
        msgList.gridDyn.SetContentProvider(new SystemMessageContentProvider(this));

        // Moves the view to the end once the provider is set, where the memoryStoredList entries
        // and newly received messages sit.
        msgList.panel.SetPositionToEnd();
    }

    /// <summary>
    /// Clears the static reference so Instance no longer returns this destroyed panel.
    /// </summary>
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        MessageSubSystem.instance = null;
    }

    /// <summary>
    /// Marks system messages as viewed, lets MessagePanel refresh if it exists, then re-initializes
    /// the visible rows; msgList is null until OnStart runs, so that step is skipped on an earlier
    /// call. OnClickRobCounterAttack also calls this to redraw rows.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        ChatDataManager.Instance.ResetNotViewedMsgCount(EMessageType.MT_System);
        if (MessagePanel.Instance != null)
        {
            MessagePanel.Instance.RefreshSpec();
        }
        if (msgList != null)
        {
            msgList.gridDyn.ReInitAllShowedItems(0);
        }
    }

    /// <summary>
    /// Only the first call reads the database in bulk; isDBMsgPreloaded keeps later calls cheap and
    /// keeps dbMsgCount fixed, which the index mapping in GetMessageData and its tempMsgData cache
    /// depend on.
    /// </summary>
    public int GetContentCount()
    {

        if (!isDBMsgPreloaded)
        {
            memoryStoredList.Clear();
            List<MessageData> dbMsgAva = ChatDataManager.Instance.SelectMessageDesc(EMessageType.MT_System,
                PRELOAD_NUM, 0);
            dbMsgCount = ChatDataManager.Instance.GetMessageCount(EMessageType.MT_System, 0);
            // dbMsgCount becomes the number of rows not loaded into memory: 100 stored and 30
            // returned leaves 70, so indices 0 to 69 are database rows and 70 to 99 are
            // memoryStoredList[0] to [29]. With no stored messages both parts are 0.
            dbMsgCount -= dbMsgAva.Count;

            int dbMsgAvaCount = dbMsgAva.Count;
            // Added in reverse of the returned order, so the first row returned by the descending
            // select ends up last in the list, next to the runtime messages that OnRecvMessage
            // appends.
            for (int i = dbMsgAvaCount - 1; i >= 0; i--)
            {
                memoryStoredList.Add(dbMsgAva[i]);
            }

            isDBMsgPreloaded = true;
        }

        // Grows by one with each OnRecvMessage call, since those append to memoryStoredList while
        // dbMsgCount stays fixed.
        return dbMsgCount + memoryStoredList.Count;
    }

    /// <summary>
    /// Caches resolved rows by list index, so repeated FetchGO and InitGO calls for one row get the
    /// same MessageData object and the base-info and reacted flags set on it persist while the row
    /// scrolls in and out. Indices stay valid because dbMsgCount is fixed after preload and new
    /// messages are only appended.
    /// </summary>
    private Dictionary<int, MessageData> tempMsgData = new Dictionary<int, MessageData>();

    private MessageData GetMessageData(int index)
    {
        if (tempMsgData.ContainsKey(index))
        {
            return tempMsgData[index];
        }

        MessageData md = null;
        // Indices below dbMsgCount are database rows read one at a time at that offset; index 5
        // asks SelectMessageRange for one row at offset 5.
        if (index < dbMsgCount)
        {
            List<MessageData> list = ChatDataManager.Instance.SelectMessageRange(EMessageType.MT_System, index, 1, 0);
            if (list.Count == 1)
            {
                md = list[0];
            }
        }
        else if (index - dbMsgCount < memoryStoredList.Count)
        {
            // Above that, index 75 with dbMsgCount 70 reads memoryStoredList[5]; an index past the
            // end of the list yields null.
            md = memoryStoredList[index - dbMsgCount];
        }
        // A miss is logged and not cached, so the next call for the same index queries again.
        if (md == null)
        {
            Debug.LogError(string.Format("Message data not got, index: {0}, dbMsgCount: {1}", index, dbMsgCount));
        }
        else
        {
            tempMsgData[index] = md;
        }
        return md;
    }

    /// <summary>
    /// Returns null without taking a pooled object when the row has no data. Otherwise it sets the
    /// parts every sub_type shares and blanks or hides every type-specific part, so each InitGO
    /// handler only turns on what its type uses.
    /// </summary>
    public GameObject FetchGO(int index)
    {
        MessageData md = GetMessageData(index);
        if (md == null)
        {
            return null;
        }

        GameObject go = null;
        go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_021XiaoXi_Message_Res);
        go.name = "sc " + index;

        // realMsg is the processed text; for JOUST_CHEST it is later used as a format string with
        // the sender's nickname in place of {0}.
        string realMsg = ChatDataManager.ProccessMessageData(md.msg.message);
        string normalFormatMsg = realMsg;
        uint subType = md.msg.sub_type;
        string msgTypeString = defaultTypeName;
        if (msgTypeName.ContainsKey(md.msg.sub_type))
        {
            msgTypeString = msgTypeName[md.msg.sub_type];
        }

        /// 设置内容
        SpriteLink link = go.GetComponent<SpriteLink>();
        // Role labels are cleared and the price, both buttons, the fight result and the price icon
        // are hidden here; a handler that needs one of them must activate it itself.
        UILabel uiLabel = link.GetSpriteText("msgType");
        LanguageManager.Instance.SetSpriteText(uiLabel, msgTypeString);
        uiLabel = link.GetSpriteText("roleName");
        uiLabel.text = string.Empty;
        uiLabel = link.GetSpriteText("roleLevel");
        uiLabel.text = string.Empty;
        uiLabel = link.GetSpriteText("rolePrice");
        uiLabel.text = string.Empty;
        link.GetSpriteText("price").gameObject.SetActive(false);
        UIButton uiButton = link.GetButton("btn1");
        uiButton.gameObject.SetActive(false);
        uiButton = link.GetButton("btn2");
        uiButton.gameObject.SetActive(false);
        UISprite uiSprite = link.GetPackedSprite("fightResult");
        uiSprite.gameObject.SetActive(false);
        uiSprite = link.GetPackedSprite("priceIcon");
        uiSprite.gameObject.SetActive(false);

        string typeBgSpriteName = defaultTypeSpriteName;
        if (msgTypeSpriteName.ContainsKey(md.msg.sub_type))
        {
            typeBgSpriteName = msgTypeSpriteName[md.msg.sub_type];
        }
        uiSprite = link.GetPackedSprite("typeBG");
        uiSprite.spriteName = typeBgSpriteName;
        uiLabel = link.GetSpriteText("content");
        // SYSTEM and MESSAGE get the wide 820 label because their handlers fill no role fields or
        // buttons; every other type gets 470 to leave room for them.
        if ((subType == (uint)MessageType.MessageType_SYSTEM) || (subType == (uint)MessageType.MessageType_MESSAGE))
        {
            uiLabel.width = 820;
        }
        else
        {
            uiLabel.width = 470;
        }
        
        
        // For JOUST_CHEST the text is not set here: the sender id is looked up as a hero, and
        // OnRecvRobBaseInfo writes the formatted text into this label once base info arrives,
        // receiving the format string and the label in an object array.
        if (subType == (uint)MessageType.MessageType_JOUST_CHEST)
        {
            uint heroId = md.msg.sender;
            PBHero heroInfo = new PBHero();
            heroInfo.type = (uint)RankType.RankType_HERO;
            heroInfo.id = heroId;
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(heroInfo, new GetPlayerBaseInfoDelegate(OnRecvRobBaseInfo),
                new object[] { realMsg, uiLabel });
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(uiLabel, normalFormatMsg);
        }
        
        link.GetSpriteText("time").text = Utility.UTCToTimeString((int)md.msg.timestamp, "yyyy-MM-dd HH:mm:ss");

        return go;
    }

    /// <summary>
    /// Callback for the JOUST_CHEST lookup in FetchGO; objs must hold the format string at 0 and
    /// the target label at 1, matching the array built there. Without base info the label is left
    /// as it was.
    /// </summary>
    private void OnRecvRobBaseInfo(PlayerBaseInfo info, object obj)
    {
        if (info == null)
        {
            return;
        }
        object[] objs = obj as object[];
        string msg = objs[0].ToString();
        UILabel uiLabel = (UILabel)objs[1];
        // Fills {0} of the message with the sender's nickname; a message without {0} is shown
        // unchanged, since string.Format ignores an unused argument.
        LanguageManager.Instance.SetSpriteText(uiLabel, string.Format(msg, Utility.GetStringFromUnicode(info.baseInfo.nick)));
    }

    /// <summary>
    /// 是否需要拉取玩家基本信息
    /// </summary>
    private bool defaultNeedFetch = false;

    /// <summary>
    /// Runs after FetchGO for a row; it either fills the type-specific parts at once or, for types
    /// that need the sender's base info and don't have it yet, requests it and leaves the filling
    /// to OnPlayerBaseInfoGot.
    /// </summary>
    public void InitGO(int index)
    {
        MessageData md = GetMessageData(index);
        if (md == null)
        {
            return;
        }

        bool needFetch = defaultNeedFetch;
        if (needFetchPlayerInfo.ContainsKey(md.msg.sub_type))
        {
            needFetch = needFetchPlayerInfo[md.msg.sub_type];
        }

        // isGotPlayerInfo lives on the cached MessageData, so a row that scrolls back into view is
        // filled at once without another request.
        if ((!needFetch) || (md.isGotPlayerInfo))
        {
            GameObject go = msgList.gridDyn.GetGOByIndex(index);
            SetInfoWithMessageData(go, md);
        }
        else
        {
            // Stored on the data so the callback can find this row's GameObject later.
            md.indexInList = index;
            // JOUST_CHEST senders are looked up as heroes by id, as in FetchGO and
            // OnClickRobCounterAttack; every other type is looked up by sender id directly.
            if (md.msg.sub_type == (uint)MessageType.MessageType_JOUST_CHEST)
            {
                uint heroId = md.msg.sender;
                PBHero heroInfo = new PBHero();
                heroInfo.type = (uint)RankType.RankType_HERO;
                heroInfo.id = heroId;
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(heroInfo, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), md);
            }
            else
            {
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(md.msg.sender, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), md);
            }
        }
    }

    /// <summary>
    /// The info is stored on the MessageData before the row is looked up, so if the row has
    /// scrolled out and GetGOByIndex returns null, the next InitGO for that index finds it ready.
    /// </summary>
    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        if (info == null)
        {
            return;
        }
        if (obj == null)
        {
            Debug.LogError("Obj is null.");
            return;
        }
        // obj is the MessageData passed by InitGO, whose indexInList was set there.
        MessageData md = obj as MessageData;
        md.playerBaseInfo = info;
        md.isGotPlayerInfo = true;
        
        GameObject go = msgList.gridDyn.GetGOByIndex(md.indexInList);
        if (go != null)
        {
            SetInfoWithMessageData(go, md);
        }
    }

    /// <summary>
    /// Returns the row to the pool; FetchGO blanks all type-specific parts again on the next fetch.
    /// </summary>
    public void ReleaseGO(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    private void SetInfoWithMessageData(GameObject go, MessageData md)
    {
        if (go == null || md == null)
        {
            return;
        }

        // Win, lose and chest variants share a handler that picks the sprite and buttons per
        // variant. The SYSTEM, GUILD and MESSAGE handlers change nothing, and sub_types with no
        // case here, SWORD_WIN and SWORD_LOSE among them, keep the row as FetchGO built it.
        switch (md.msg.sub_type)
        {
            case (uint)MessageType.MessageType_SYSTEM:
                _SetInfo_Notice(go, md);
                break;
            case (uint)MessageType.MessageType_GUILD:
                _SetInfo_Guild(go, md);
                break;
            case (uint)MessageType.MessageType_FRIEND:
                _SetInfo_Friend(go, md);
                break;
            case (uint)MessageType.MessageType_HERO:
                _SetInfo_Rob(go, md);
                break;
            case (uint)MessageType.MessageType_MESSAGE:
                _SetInfo_Msg(go, md);
                break;
            case (uint)MessageType.MessageType_JOUST_WIN:
            case (uint)MessageType.MessageType_JOUST_LOSE:
            case (uint)MessageType.MessageType_JOUST_CHEST:
                _SetInfo_Joust(go, md);
                break;
            case (uint)MessageType.MessageType_COUNTER_ATTACK_WIN:
            case (uint)MessageType.MessageType_COUNTER_ATTACK_LOSE:
                _SetInfo_JoustCounterAttack(go, md);
                break;
            case (uint)MessageType.MessageType_BWIPE_WIN:
            case (uint)MessageType.MessageType_BWIPE_LOSE:
                _SetInfo_Slot(go, md);
                break;
            default:
                break;
        }
    }

    private void _SetInfo_Notice(GameObject go, MessageData md)
    {
        
    }

    private void _SetInfo_Guild(GameObject go, MessageData md)
    {
        
    }

    /// <summary>
    /// Shows the sender's name, level and price, with btn2 as a respect button: disabled with a
    /// has-respect label when HeroData already records respect for the role, otherwise wired to
    /// OnClickRespect with the role id.
    /// </summary>
    private void _SetInfo_Friend(GameObject go, MessageData md)
    {
        SpriteLink link = go.GetComponent<SpriteLink>();
        uint roleId = md.playerBaseInfo.baseInfo.role_id;
        UILabel uiLabel = link.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(uiLabel, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        uiLabel = link.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "lvAppend", md.playerBaseInfo.baseInfo.level);
        link.GetSpriteText("rolePrice").text = string.Empty + md.playerBaseInfo.baseInfo.price;
        
        link.GetPackedSprite("priceIcon").gameObject.SetActive(true);
        link.GetSpriteText("price").gameObject.SetActive(true);
        UIButton uiButton = link.GetButton("btn2");
        uiButton.gameObject.SetActive(true);
        if (HeroData.Instance.HasRespect(roleId))
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.hasRespect");
            uiButton.isEnabled = false;
        }
        else
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.respect");
            uiButton.isEnabled = true;
            // On click the target's method named functionName receives the button's GameObject,
            // and OnClickRespect reads the role id back from data on that button.
            UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(uiButton.gameObject);
            uiButtonMessage.functionName = "OnClickRespect";
            uiButtonMessage.target = this.gameObject;
            uiButtonMessage.data = roleId;
        }
    }

    /// <summary>
    /// The unboxing cast works only because data was set from a uint; any other stored type would
    /// throw here on click.
    /// </summary>
    private void OnClickRespect(GameObject go)
    {
        UIButtonMessage uiButtonMessage = go.GetComponent<UIButtonMessage>();
        uint friendId = (uint)uiButtonMessage.data;
        SendCGRespectReq(friendId);
    }

    /// <summary>
    /// Same layout as the friend row, except that btn2 adds the sender as an enemy through
    /// OnClickAddEnemy and is disabled once HeroData lists the role as an enemy.
    /// </summary>
    private void _SetInfo_Rob(GameObject go, MessageData md)
    {
        SpriteLink link = go.GetComponent<SpriteLink>();
        uint roleId = md.playerBaseInfo.baseInfo.role_id;
        UILabel uiLabel = link.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(uiLabel, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        uiLabel = link.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "lvAppend", md.playerBaseInfo.baseInfo.level);
        link.GetSpriteText("rolePrice").text = string.Empty + md.playerBaseInfo.baseInfo.price;
        
        link.GetPackedSprite("priceIcon").gameObject.SetActive(true);
        link.GetSpriteText("price").gameObject.SetActive(true);
        UIButton uiButton = link.GetButton("btn1");
        uiButton.gameObject.SetActive(false);
        uiButton = link.GetButton("btn2");
        uiButton.gameObject.SetActive(true);
        if (HeroData.Instance.HasEnemy(roleId))
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.isEnemy");
            uiButton.isEnabled = false;
        }
        else
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.addEnemy");
            uiButton.isEnabled = true;
            UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(uiButton.gameObject);
            uiButtonMessage.functionName = "OnClickAddEnemy";
            uiButtonMessage.target = this.gameObject;
            uiButtonMessage.data = roleId;
        }
    }

    /// <summary>
    /// Shared by the rob, joust, counter-attack and slot rows, each of which stores the role id in
    /// data as a uint.
    /// </summary>
    private void OnClickAddEnemy(GameObject go)
    {
        UIButtonMessage uiButtonMessage = go.GetComponent<UIButtonMessage>();
        uint roleId = (uint)uiButtonMessage.data;
        SendCGAddEnemyReq(roleId);
    }

    private void _SetInfo_Msg(GameObject go, MessageData md)
    {
        
    }

    /// <summary>
    /// Serves JOUST_WIN, JOUST_LOSE and JOUST_CHEST. btn1 is the counter-attack button and carries
    /// the MessageData itself; it is hidden once isReacted is set and always on WIN rows by the
    /// result step at the end, so only unreacted LOSE and CHEST rows offer it.
    /// </summary>
    private void _SetInfo_Joust(GameObject go, MessageData md)
    {
        SpriteLink link = go.GetComponent<SpriteLink>();
        UILabel uiLabel = link.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(uiLabel, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        uiLabel = link.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "lvAppend", md.playerBaseInfo.baseInfo.level);
        link.GetSpriteText("rolePrice").text = string.Empty + md.playerBaseInfo.baseInfo.price;
        link.GetPackedSprite("priceIcon").gameObject.SetActive(true);
        link.GetSpriteText("price").gameObject.SetActive(true);
        UIButton uiButton = link.GetButton("btn1");
        UIButton uiButton2 = link.GetButton("btn2");
        uiLabel = link.GetSpriteText("btn1");
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.counterAttack");
        UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(uiButton.gameObject);
        uiButtonMessage.functionName = "OnClickRobCounterAttack";
        uiButtonMessage.target = this.gameObject;
        uiButtonMessage.data = md;
        if (md.isReacted)
        {
            uiButton.gameObject.SetActive(false);
        }
        else
        {
            uiButton.gameObject.SetActive(true);
        }
        // A CHEST row shows only btn1, placed at x 330; LOSE and WIN rows place btn1 at x 155
        // beside btn2, the add-enemy button. The position is set only while btn1 is visible.
        if (md.msg.sub_type == (uint)MessageType.MessageType_JOUST_CHEST)
        {
            if (!md.isReacted)
            {
                uiButton.transform.localPosition = new Vector3(330f, -20f, 0f);
            }
            uiButton2.gameObject.SetActive(false);
        }
        else
        {
            if (!md.isReacted)
            {
                uiButton.transform.localPosition = new Vector3(155f, -20f, 0f);
            }
            uint roleId = md.playerBaseInfo.baseInfo.role_id;
            
            uiButton2.gameObject.SetActive(true);
            if (HeroData.Instance.HasEnemy(roleId))
            {
                uiLabel = link.GetSpriteText("btn2");
                LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.isEnemy");
                uiButton2.isEnabled = false;
            }
            else
            {
                uiLabel = link.GetSpriteText("btn2");
                LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.addEnemy");
                uiButton2.isEnabled = true;
                uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(uiButton2.gameObject);
                uiButtonMessage.functionName = "OnClickAddEnemy";
                uiButtonMessage.target = this.gameObject;
                uiButtonMessage.data = roleId;
            }
        }
        // The result sprite is set last, so hiding btn1 on WIN overrides the visibility chosen
        // above; CHEST rows get the lose sprite.
        UISprite uiSprite = link.GetPackedSprite("fightResult");
        uiSprite.gameObject.SetActive(true);
        if (md.msg.sub_type == (uint)MessageType.MessageType_JOUST_WIN)
        {
            uiSprite.spriteName = winIcon;
            link.GetButton("btn1").gameObject.SetActive(false);
        }
        else if ((md.msg.sub_type == (uint)MessageType.MessageType_JOUST_LOSE)
            || (md.msg.sub_type == (uint)MessageType.MessageType_JOUST_CHEST))
        {
            uiSprite.spriteName = loseIcon;
        }
    }

    /// <summary>
    /// Marks the message reacted on the object and in the database, so the button stays hidden when
    /// the row is rebuilt or the list is reloaded. JOUST_LOSE and JOUST_WIN senders are targeted as
    /// players and other sub_types, such as JOUST_CHEST, as heroes; after the fight starts,
    /// RefreshSpec redraws the visible rows so the button disappears.
    /// </summary>
    private void OnClickRobCounterAttack(GameObject go)
    {
        UIButtonMessage uiButtonMessage = go.GetComponent<UIButtonMessage>();
        MessageData md = (MessageData)uiButtonMessage.data;
        md.isReacted = true;
        ChatDataManager.Instance.SetSysMsgReacted(md.id);
        PBHero HeroId = new PBHero();
        if (md.msg.sub_type == (uint)MessageType.MessageType_JOUST_LOSE ||
            md.msg.sub_type == (uint)MessageType.MessageType_JOUST_WIN)
        {
            HeroId.type = (uint)RankType.RankType_PLAYER;
        }
        else
        {
            HeroId.type = (uint)RankType.RankType_HERO;
        }
        HeroId.id = md.msg.sender;
        FightController.Instance.StartFight(FightType.CounterAttack, HeroId, 0u, 0u, 0u);
    
        RefreshSpec();
    }

    /// <summary>
    /// Counter-attack rows have no counter-attack button: btn1 is hidden, btn2 adds an enemy, and
    /// fightResult shows win or lose.
    /// </summary>
    private void _SetInfo_JoustCounterAttack(GameObject go, MessageData md)
    {
        SpriteLink link = go.GetComponent<SpriteLink>();
        uint roleId = md.playerBaseInfo.baseInfo.role_id;
        UILabel uiLabel = link.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(uiLabel, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        uiLabel = link.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "lvAppend", md.playerBaseInfo.baseInfo.level);
        link.GetSpriteText("rolePrice").text = string.Empty + md.playerBaseInfo.baseInfo.price;
        
        link.GetPackedSprite("priceIcon").gameObject.SetActive(true);
        link.GetSpriteText("price").gameObject.SetActive(true);
        UIButton uiButton = link.GetButton("btn1");
        uiButton.gameObject.SetActive(false);
        uiButton = link.GetButton("btn2");
        uiButton.gameObject.SetActive(true);
        if (HeroData.Instance.HasEnemy(roleId))
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.isEnemy");
            uiButton.isEnabled = false;
        }
        else
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.addEnemy");
            uiButton.isEnabled = true;
            UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(uiButton.gameObject);
            uiButtonMessage.functionName = "OnClickAddEnemy";
            uiButtonMessage.target = this.gameObject;
            uiButtonMessage.data = roleId;
        }
        UISprite uiSprite = link.GetPackedSprite("fightResult");
        uiSprite.gameObject.SetActive(true);
        if (md.msg.sub_type == (uint)MessageType.MessageType_COUNTER_ATTACK_WIN)
        {
            uiSprite.spriteName = winIcon;
        }
        else if (md.msg.sub_type == (uint)MessageType.MessageType_COUNTER_ATTACK_LOSE)
        {
            uiSprite.spriteName = loseIcon;
        }
    }

    /// <summary>
    /// Slot rows match counter-attack rows; btn1 stays hidden from FetchGO, since this handler
    /// never touches it.
    /// </summary>
    private void _SetInfo_Slot(GameObject go, MessageData md)
    {
        SpriteLink link = go.GetComponent<SpriteLink>();
        uint roleId = md.playerBaseInfo.baseInfo.role_id;
        UILabel uiLabel = link.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(uiLabel, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        uiLabel = link.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "lvAppend", md.playerBaseInfo.baseInfo.level);
        link.GetSpriteText("rolePrice").text = string.Empty + md.playerBaseInfo.baseInfo.price;
        
        link.GetPackedSprite("priceIcon").gameObject.SetActive(true);
        link.GetSpriteText("price").gameObject.SetActive(true);
        UIButton uiButton = link.GetButton("btn2");
        uiButton.gameObject.SetActive(true);
        if (HeroData.Instance.HasEnemy(roleId))
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.isEnemy");
            uiButton.isEnabled = false;
        }
        else
        {
            uiLabel = link.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, "msg.sys.addEnemy");
            uiButton.isEnabled = true;
            UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(uiButton.gameObject);
            uiButtonMessage.functionName = "OnClickAddEnemy";
            uiButtonMessage.target = this.gameObject;
            uiButtonMessage.data = roleId;
        }
        UISprite uiSprite = link.GetPackedSprite("fightResult");
        uiSprite.gameObject.SetActive(true);
        if (md.msg.sub_type == (uint)MessageType.MessageType_BWIPE_WIN)
        {
            uiSprite.spriteName = winIcon;
        }
        else if (md.msg.sub_type == (uint)MessageType.MessageType_BWIPE_LOSE)
        {
            uiSprite.spriteName = loseIcon;
        }
    }
    

    #endregion

    #region 发消息

    /// <summary>
    /// Sends the request under its protocol type name; the row's button is not changed here, so it
    /// switches to the disabled enemy label only when the row is rebuilt and HeroData.HasEnemy
    /// reports the role.
    /// </summary>
    private void SendCGAddEnemyReq(uint roleId)
    {
        CGAddEnemyReq req = new CGAddEnemyReq();
        req.role_id = roleId;
        GSNetManager.Instance.SendData("protocol.CGAddEnemyReq", req, false);
    }

    private void SendCGRespectReq(uint roleId)
    {
        CGRespectReq req = new CGRespectReq();
        req.role_id = roleId;
        GSNetManager.Instance.SendData("protocol.CGRespectReq", req, false);
    }

    #endregion

    #region 消息处理

    /// <summary>
    /// isAtMostBottom is sampled before appending, while the grid still reflects the old count.
    /// Only a view already at the bottom re-initializes its visible rows; otherwise no re-init is
    /// done here.
    /// </summary>
    public void OnRecvMessage(MessageData md)
    {
        bool isAtMostBottom = msgList.gridDyn.IsAtMostBottom();
        bool isAtMostTop = msgList.gridDyn.IsAtMostTop();

        // Appending raises GetContentCount by one and gives the message the index dbMsgCount plus
        // its slot; nothing is written to the database here.
        memoryStoredList.Add(md);

        if (isAtMostBottom)
        {
            msgList.gridDyn.ReInitAllShowedItems(1);
        }
    }

    #endregion
}
