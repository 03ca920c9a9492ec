/*
 * Builds and sends the client's outgoing requests to the game server, and drives a small state
 * machine that gates incoming packets while a dropped connection is re-established. Most Send
 * methods create one protocol message, copy their arguments into its fields and pass it to
 * SendData under the message's full type name. The nowState field is shared by SendCGReloginReq,
 * PreDealPacket and the ack handlers below it. Reconnection runs in a fixed order:
 * SendCGReloginReq, then GCReloginAck, then GCGetRoleListAck, then GCChooseRoleAck. Each step
 * sends the next request, and PreDealPacket lets through only the reply expected at the current
 * step.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GSNetManager : INetManager
{
    /// <summary>
    /// Steps of the login and relogin handshake. PreDealPacket uses them to decide which incoming
    /// message names are let through. The handlers in this file move the state forward only from
    /// the one state each of them expects.
    /// </summary>
    private enum GSState
    {
        /// <summary>
        /// Explicitly 0, so the following members take 1, 2 and upward in declaration order. This
        /// is also the value an uninitialised GSState field holds.
        /// </summary>
        GSState_Start = 0,
        GSState_SyncTime,
        GSState_GotRoleData,
        GSState_SentRelogin,
        GSState_ReloginSuccess,
        GSState_GotRoleList,
        GSState_RoleChoosed,
        /// <summary>
        /// Relogin can start only from this state. PreDealPacket has no case for it, so every
        /// incoming packet is rejected and logged while the state is Disconnect.
        /// </summary>
        GSState_Disconnect,
    };

    /// <summary>
    /// Current handshake step. It is never assigned an initial value, so it starts as GSState_Start
    /// (0). PreDealPacket reads it for every incoming packet.
    /// </summary>
    private GSState nowState;

    /// <summary>
    /// Empty Unity callback. Start and Update both have no body, so all work here happens through
    /// explicit Send calls and the packet handlers.
    /// </summary>
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Carries no fields. _ProccessGCReloginAck calls it after a successful relogin, and its reply
    /// is handled by _ProccessGCGetRoleListAck.
    /// </summary>
    public void SendCGGetRoleListReq()
    {
        protocol.CGGetRoleListReq getRoleListReq = new protocol.CGGetRoleListReq();
        SendData("protocol.CGGetRoleListReq", getRoleListReq);
    }

    /// <summary>
    /// Sent by _ProccessGCGetRoleListAck during relogin, using the role id kept in HeroData. The
    /// reply is handled by _ProccessGCChooseRoleAck.
    /// </summary>
    public void SendCGChooseRoleReq(uint roleid)
    {
        protocol.CGChooseRoleReq chooseRoleReq = new protocol.CGChooseRoleReq();
        chooseRoleReq.role_id = roleid;
        // The device UDID goes with the chosen role, so the request identifies both the role and
        // the device.
        chooseRoleReq.device = NativeInterface.GetDeviceUDID_Wrapper();
        SendData("protocol.CGChooseRoleReq", chooseRoleReq);
    }

    /// <summary>
    /// Sent by _ProccessGCChooseRoleAck once the role choice succeeds. While the state is
    /// GSState_RoleChoosed, PreDealPacket lets only GCLoadRoleDataAck through.
    /// </summary>
    public void SendCGLoadRoleDataReq()
    {
        protocol.CGLoadRoleDataReq loadRoleDataReq = new protocol.CGLoadRoleDataReq();
        SendData("protocol.CGLoadRoleDataReq", loadRoleDataReq);
    }

    /// <summary>
    /// Starts reconnection by sending the stored relogin session plus device and platform identity.
    /// The request is built and sent only when the state is GSState_Disconnect.
    /// </summary>
    public void SendCGReloginReq()
    {
        // The state changes to GSState_SentRelogin before the message is built. From that point
        // PreDealPacket accepts only GCReloginAck, even if building the request below throws.
        if (nowState == GSState.GSState_Disconnect)
        {
            nowState = GSState.GSState_SentRelogin;
        }
        else
        {
            // A second call while a relogin is pending, or any call while connected, is logged and
            // dropped without sending anything.
            Debug.LogWarning("Now state error: " + nowState);
            return;
        }
        // Fields are filled in order: client type, then the platform and its platform-specific
        // user id, then the session and device details.
        protocol.CGReloginReq reloginReq = new protocol.CGReloginReq();

        reloginReq.client = (uint)Consts.CLIENTTYPE;
        // The switch expression also assigns reloginReq.platform. The stored platform type must be
        // a decimal string: uint.Parse throws on a null, empty, negative or non-numeric value,
        // which would leave the state at SentRelogin with nothing sent.
        switch (reloginReq.platform = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType)))
        {
            case (uint)data.EPlatformType.PT_Test:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_TestPlatformId).ToString();
                break;
            case (uint)data.EPlatformType.PT_91:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_91_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_PP:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_PP_Uid).ToString();
                break;
            case (uint)data.EPlatformType.PT_TongBuTui:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_TB_Uid).ToString();
                break;
            case (uint)data.EPlatformType.PT_Rekoo:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_RK_Uid).ToString();
                break;
            case (uint)data.EPlatformType.PT_AppStore:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_AppStore_Uid).ToString();
                break;
            case (uint)data.EPlatformType.PT_FastUse:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_KY_Uid).ToString();
                break;
            case (uint)data.EPlatformType.PT_UC:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_UC_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_YouMi:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_UMI_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_OPPO:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_OPPO_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_DJ:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_DJ_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_ITools:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_Itools_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_I4:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_I4_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_HM:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_HM_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_XY:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_XY_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_Baidu:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_Baidu_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_4399:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_4399_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_JinLi:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_JinLi_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_HuaWei:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_HuaWei_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_Vivo:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_Vivo_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_MeiZu:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_Meizu_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_37:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_37_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_KuPai:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_KuPai_Uin).ToString();
                break;
            case (uint)data.EPlatformType.PT_LianXiang:
                reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_LianXiang_Uin).ToString();
                break;
            // All six of these platform values read the same stored key, so they send the same
            // user id.
            case (uint)data.EPlatformType.PT_YmAppStore:
            case (uint)data.EPlatformType.PT_YM_DEMO:
            case (uint)data.EPlatformType.PT_YmIosNewCmgc:
            case (uint)data.EPlatformType.PT_YmAndroidApp:
            case (uint)data.EPlatformType.PT_YmAndroidAppNewCmgc:
            case (uint)data.EPlatformType.PT_YmHtml5NewCmgc:
                {
                    reloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_YmAndroid_Uin).ToString();
                    break;
                }
            // A platform value with no case here leaves platform_id unset, and the request is
            // still sent.
            default:
                break;
        }

        // This is the session id from the last successful relogin ack, because
        // _ProccessGCReloginAck overwrites this shared static field each time.
        reloginReq.relogin_session = INetManager.m_ReConnectSessionId;
        // The remaining fields are device and network details, all taken from NativeInterface
        // wrappers.
        reloginReq.device = NativeInterface.GetDeviceType_Wrapper();
        reloginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        reloginReq.imei = NativeInterface.GetIMEI_Wrapper();
        reloginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        reloginReq.tc = NativeInterface.GetTC_Wrapper();
        reloginReq.network = NativeInterface.GetNetWork_Wrapper();
        SendData("protocol.CGReloginReq", reloginReq);
    }

    /// <summary>
    /// Sends the warrior id and the unique id of the equipment to attach. SendCGUninstallEquipReq
    /// below sends the same two fields in the message for removing it.
    /// </summary>
    public void SendCGInstallEquipReq(uint warriorId, data.PBUniqueId id)
    {
        protocol.CGInstallEquipReq installEquipReq = new protocol.CGInstallEquipReq();
        installEquipReq.warrior = warriorId;
        installEquipReq.id = id;
        SendData("protocol.CGInstallEquipReq", installEquipReq);
    }

    public void SendCGUninstallEquipReq(uint warriodId, data.PBUniqueId id)
    {
        protocol.CGUninstallEquipReq uninstallEquipReq = new protocol.CGUninstallEquipReq();
        uninstallEquipReq.warrior = warriodId;
        uninstallEquipReq.id = id;
        SendData("protocol.CGUninstallEquipReq", uninstallEquipReq);
    }

    /// <summary>
    /// Like the equip request, but it also carries pos, the slot the skill is placed into.
    /// </summary>
    public void SendCGInstallSkillReq(uint warriorId, uint pos, data.PBUniqueId id)
    {
        protocol.CGInstallSkillReq installSkillReq = new protocol.CGInstallSkillReq();
        installSkillReq.warrior = warriorId;
        installSkillReq.id = id;
        installSkillReq.pos = pos;
        SendData("protocol.CGInstallSkillReq", installSkillReq);
    }

    public void SendCGUninstallSkillReq(uint warriorId, data.PBUniqueId id)
    {
        protocol.CGUninstallSkillReq uninstallSkillReq = new protocol.CGUninstallSkillReq();
        uninstallSkillReq.warrior = warriorId;
        uninstallSkillReq.id = id;
        SendData("protocol.CGUninstallSkillReq", uninstallSkillReq);
    }

    /// <summary>
    /// Only the unique id of the item to upgrade is sent.
    /// </summary>
    public void SendCGUpgradeEquipReq(data.PBUniqueId id)
    {
        protocol.CGUpgradeEquipReq upgradeEquipReq = new protocol.CGUpgradeEquipReq();
        upgradeEquipReq.id = id;
        SendData("protocol.CGUpgradeEquipReq", upgradeEquipReq);
    }

    /// <summary>
    /// The swallows list must not be null, because its Count is read. An empty list sends the
    /// upgrade with no swallowed skills.
    /// </summary>
    public void SendCGUpgradeSkillReq(data.PBUniqueId id, List<data.PBUniqueId> swallows)
    {
        protocol.CGUpgradeSkillReq upgradeSkillReq = new protocol.CGUpgradeSkillReq();
        upgradeSkillReq.id = id;

        // Copies each entry into the message's repeated field in the caller's order. Later changes
        // to the caller's list do not alter this message's list.
        for (int i = 0; i < swallows.Count; ++i)
        {
            upgradeSkillReq.swallow_skills.Add(swallows[i]);
        }

        SendData("protocol.CGUpgradeSkillReq", upgradeSkillReq);
    }

    /// <summary>
    /// Packs three values into one gift id in decimal fields. The fields decode uniquely only while
    /// dungeonType and idx are each below 100.
    /// </summary>
    public void SendCGGetDungeonGiftReq(uint dungeonMapId, uint dungeonType, uint idx)
    {
        protocol.CGMapFightStarGiftReq getStarGiftReq = new protocol.CGMapFightStarGiftReq();
        // For example, dungeonMapId 12, dungeonType 2 and idx 3 give 120000 + 200 + 3 = 120203.
        getStarGiftReq.gift_id = dungeonMapId * 10000 + dungeonType * 100 + idx;

        // Passes true as the third SendData argument, as the instance-monster, rob-list and
        // sign-in requests also do. The other requests in this file use the two-argument form.
        SendData("protocol.CGMapFightStarGiftReq", getStarGiftReq, true);
    }

    // CGInstanceAdventureReq
    public void SendCGInstanceAdventureReq(uint id)
    {
        protocol.CGInstanceAdventureReq instanceAdventureReq = new protocol.CGInstanceAdventureReq();
        instanceAdventureReq.id = id;
        SendData("protocol.CGInstanceAdventureReq", instanceAdventureReq);
    }

    /// <summary>
    /// Sends the instance type and the monster id. The mop-up method below takes the same two
    /// values with its parameters in the opposite order (id first).
    /// </summary>
    public void SendCGInstanceMonsterReq(uint dungeonType, uint id)
    {
        protocol.CGInstanceMonsterReq iReq = new protocol.CGInstanceMonsterReq();
        iReq.instance_type = dungeonType;
        iReq.id = id;
        SendData("protocol.CGInstanceMonsterReq", iReq, true);
    }

    /// <summary>
    /// The parameter order is id, then dungeonType, the reverse of SendCGInstanceMonsterReq.
    /// Callers must match it, because both values are uints and a swap would still compile.
    /// </summary>
    public void SendCGInstanceMonsterMopUpReq(uint id, uint dungeonType)
    {
        protocol.CGInstanceMonsterMopUpReq iMReq = new protocol.CGInstanceMonsterMopUpReq();
        iMReq.instance_type = dungeonType;
        iMReq.id = id;
        SendData("protocol.CGInstanceMonsterMopUpReq", iMReq);
    }

    public void SendCGClearInstanceAdventureCDReq(uint id)
    {
        protocol.CGClearInstanceAdventureCDReq claerReq = new protocol.CGClearInstanceAdventureCDReq();
        claerReq.id = id;
        SendData("protocol.CGClearInstanceAdventureCDReq", claerReq);
    }

    /// <summary>
    /// allOut is sent as add_attack_rate. The message is sent through Instance rather than through
    /// this object directly.
    /// </summary>
    public void SendCGRoleJoustReq(bool allOut)
    {
        protocol.CGRoleJoustReq joustReq = new protocol.CGRoleJoustReq();
        joustReq.add_attack_rate = allOut;
        Instance.SendData("protocol.CGRoleJoustReq", joustReq);
    }

    /// <summary>
    /// Sends the caller's hero data unchanged as the hero field.
    /// </summary>
    public void SendCGRoleCounterAttackReq(data.PBHero hero)
    {
        protocol.CGRoleCounterAttackReq counterAttackReq = new protocol.CGRoleCounterAttackReq();
        // 只关注装备变化的玩家信息
        counterAttackReq.hero = hero;
        Instance.SendData("protocol.CGRoleCounterAttackReq", counterAttackReq);
    }

    // 获取掠夺列表
    public void SendCGRobListReq(uint templateId)
    {
        // Requests the rob list for one template id.
        protocol.CGRobListReq robListReq = new protocol.CGRobListReq();
        robListReq.template_id = templateId;
        SendData("protocol.CGRobListReq", robListReq, true);
    }

    // 掠夺
    public void SendCGRobReq(uint templateId, data.PBHero hero)
    {
        // Sends the template being robbed along with the caller's hero.
        protocol.CGRobReq robReq = new protocol.CGRobReq();
        robReq.template_id = templateId;

        // 只关注装备变化的玩家信息
        robReq.hero = hero;

        SendData("protocol.CGRobReq", robReq);
    }

    /// <summary>
    /// The flag parameter is sent as equality_id.
    /// </summary>
    public void SendCGFragmentComposeReq(uint flag, uint type)
    {
        protocol.CGFragmentComposeReq req = new protocol.CGFragmentComposeReq();
        req.equality_id = flag;
        req.type = type;

        SendData("protocol.CGFragmentComposeReq", req);
    }

    /// <summary>
    /// For test message, if need use again, deal with xml and int_val.
    /// </summary>
    public void SendCGSetGameSettingReq(uint id, uint int_val, string str_val)
    {
        // Copies the setting id and both its integer and string values into the message.
        protocol.CGSetGameSettingReq req = new protocol.CGSetGameSettingReq();
        req.id = id;
        req.int_val = int_val;
        req.str_val = str_val;

        SendData("protocol.CGSetGameSettingReq", req);
    }

    public void SendCGDelGameSettingReq(uint id)
    {
        // Deletes a game setting by id alone.
        protocol.CGDelGameSettingReq req = new protocol.CGDelGameSettingReq();
        req.id = id;

        SendData("protocol.CGDelGameSettingReq", req);
    }

    /// <summary>
    /// Works like SendCGUpgradeSkillReq: swallowEquips must not be null, and its entries are copied
    /// in order into the repeated field.
    /// </summary>
    public void SendCGEquipSwallowReq(data.PBUniqueId id, List<data.PBUniqueId> swallowEquips)
    {
        protocol.CGEquipSwallowReq req = new protocol.CGEquipSwallowReq();
        req.id = id;

        for (int i = 0; i < swallowEquips.Count; ++i)
        {
            req.swallow_equips.Add(swallowEquips[i]);
        }
        SendData("protocol.CGEquipSwallowReq", req);
    }

    /// <summary>
    /// index picks the gem slot on the item and gem_id the gem to put there. SendCGGemUnInlayReq
    /// below sends only the item and slot.
    /// </summary>
    public void SendCGGemInlayReq(data.PBUniqueId id, uint idx, uint gemId)
    {
        protocol.CGGemInlayReq req = new protocol.CGGemInlayReq();
        req.id = id;
        req.index = idx;
        req.gem_id = gemId;

        SendData("protocol.CGGemInlayReq", req);
    }

    public void SendCGGemUnInlayReq(data.PBUniqueId id, uint idx)
    {
        protocol.CGGemUnInlayReq req = new protocol.CGGemUnInlayReq();
        req.id = id;
        req.index = idx;

        SendData("protocol.CGGemUnInlayReq", req);
    }

    /// <summary>
    /// Uses num copies of the item with the given template.
    /// </summary>
    public void SendCGUseItemReq(uint templateId, uint num)
    {
        protocol.CGUseItemReq req = new protocol.CGUseItemReq();
        req.template_id = templateId;
        req.num = num;

        SendData("protocol.CGUseItemReq", req);
    }

    /// <summary>
    /// Carries no fields.
    /// </summary>
    public void SendCGPeekMailGiftReq()
    {
        protocol.CGPeekMailGiftReq req = new protocol.CGPeekMailGiftReq();

        SendData("protocol.CGPeekMailGiftReq", req);
    }

    /// <summary>
    /// Collects the gift of one mail, chosen by id.
    /// </summary>
    public void SendCGGetMailGiftReq(uint id)
    {
        protocol.CGGetMailGiftReq req = new protocol.CGGetMailGiftReq();
        req.id = id;

        SendData("protocol.CGGetMailGiftReq", req);
    }

    /// <summary>
    /// Asks for chat messages newer than the last one the chat manager holds.
    /// </summary>
    public void SendCGLoadOfflineMessageReq()
    {
        protocol.CGLoadOfflineMessageReq req = new protocol.CGLoadOfflineMessageReq();
        
        // 上次保留的timestamp 和sequence
        ChatDataManager.Instance.ReselectLastMsg();
        // This read comes after ReselectLastMsg, so the timestamp and sequence reflect that
        // reselection. If the two steps were swapped, stale values would be sent.
        req.timestamp = ChatDataManager.Instance.LastTimeStamp;
        req.seq = ChatDataManager.Instance.LastSequence;

        SendData("protocol.CGLoadOfflineMessageReq", req);
    }

    /// <summary>
    /// Private, so it can be started only from inside this class.
    /// </summary>
    private void SendCGGetStoreConfigReq()
    {
        protocol.CGGetStoreConfigReq req = new protocol.CGGetStoreConfigReq();
        Instance.SendData("protocol.CGGetStoreConfigReq", req);
    }

    /// <summary>
    /// system icon flag
    /// </summary>
    private void SendCGSysIconShowReq(data.ESysIconType type)
    {
        // The enum value is cast to uint to fill the id field.
        protocol.CGSysIconShowReq req = new protocol.CGSysIconShowReq();
        req.id = (uint)type;
        Instance.SendData("protocol.CGSysIconShowReq", req);
    }

    /// <summary>
    /// change map req
    /// </summary>
    public void SendCGChangeMapReq(uint mapid, Vector2 pos, uint type = 0)
    {
        // Sends the target map and position. A type of 0 means reuse the map parameter stored in
        // HeroData. Any other type is first written into HeroData and then sent.
        protocol.CGChangeMapReq req = new protocol.CGChangeMapReq();

        req.map = mapid;
        // Positions are sent as hundredths in unsigned fields, with the fraction dropped. For
        // example, x = 3.456 becomes 345.6, which is sent as 345.
        req.x = (uint)(pos.x * 100.0f);
        req.y = (uint)(pos.y * 100.0f);
        
        // Because 0 is the "keep stored value" marker, a caller cannot send map_param 0 explicitly
        // unless the stored value is already 0.
        if (type == 0)
        {
            type = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer((data.ERoleIntVars)data.ERoleIntVars.RV_INT_MapParam);
        }
        else
        {
            // Stores the new value first, so a later call with type 0 sends this same value.
            HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer((data.ERoleIntVars)data.ERoleIntVars.RV_INT_MapParam, type);
        }

        req.map_param = type;

        SendData("protocol.CGChangeMapReq", req);
    }

    /// <summary>
    /// Carries no fields.
    /// </summary>
    public void SendCGSlaveDataReq()
    {
        protocol.CGSlaveDataReq req = new protocol.CGSlaveDataReq();
        Instance.SendData("protocol.CGSlaveDataReq", req);
    }

    /// <summary>
    /// 月签到配置请求
    /// </summary>
    public void SendCGThirtyDaySignInCfgReq()
    {
        // Carries no fields. SendCGThirtyDaySignInInfoReq below is built the same way.
        protocol.CGThirtyDaySignInCfgReq req = new protocol.CGThirtyDaySignInCfgReq();
        SendData("protocol.CGThirtyDaySignInCfgReq", req);
    }

    /// <summary>
    /// 月签到信息请求
    /// </summary>
    public void SendCGThirtyDaySignInInfoReq()
    {
        protocol.CGThirtyDaySignInInfoReq req = new protocol.CGThirtyDaySignInInfoReq();
        SendData("protocol.CGThirtyDaySignInInfoReq", req);
    }

    /// <summary>
    /// antiCode is sent as the state field.
    /// </summary>
    public void SendCGSetAuthStateReq(uint antiCode)
    {
        protocol.CGSetAuthStateReq req = new protocol.CGSetAuthStateReq();
        req.state = antiCode;

        SendData("protocol.CGSetAuthStateReq", req);
    }

    /// <summary>
    /// Logs each send before building the empty message.
    /// </summary>
    public void SendCGDeamonReq()
    {
        Debug.Log("here SendCGDeamonReq.");
        protocol.CGDeamonReq daemonReq = new protocol.CGDeamonReq();

        SendData("protocol.CGDeamonReq", daemonReq);
    }

    /// <summary>
    /// 获取排行榜
    /// </summary>
    public void SendCGGetRankListReq(data.ERankListType type)
    {
        // The request is fixed to the first page: offset 0 and at most 100 entries.
        protocol.CGGetRankListReq req = new protocol.CGGetRankListReq();
        req.type = (uint)type;
        req.limit = 100;
        req.offset = 0;

        SendData("protocol.CGGetRankListReq", req);
    }


    //世界Boss请求奖励界面
    public void SendCGWorldBossRewardInfoReq(uint id)
    {
        // The stray second semicolon is an empty statement and has no effect.
        protocol.CGWorldBossRewardInfoReq req = new protocol.CGWorldBossRewardInfoReq();
        req.id = id; ;
        SendData("protocol.CGWorldBossRewardInfoReq", req);
    }

    //世界Boss请求请求开放信息
    public void SendCGWorldBossInfosReq()
    {
        // The world boss requests from here down to SendCGWorldBossAddAttackReq carry no fields.
        protocol.CGWorldBossInfosReq req = new protocol.CGWorldBossInfosReq();
        SendData("protocol.CGWorldBossInfosReq", req);
    }

    //世界Boss请求请求自己伤害
    public void SendCGWorldBossAttakInfosReq()
    {
        protocol.CGWorldBossAttakInfosReq req = new protocol.CGWorldBossAttakInfosReq();
        SendData("protocol.CGWorldBossAttakInfosReq", req);
    }

    //世界Boss攻击
    public void SendCGWorldBossAttackReq()
    {
        protocol.CGWorldBossAttackReq req = new protocol.CGWorldBossAttackReq();
        SendData("protocol.CGWorldBossAttackReq", req);
    }

    //世界Boss复活请求
    public void SendCGWorldBossReviveReq()
    {
        protocol.CGWorldBossReviveReq req = new protocol.CGWorldBossReviveReq();
        SendData("protocol.CGWorldBossReviveReq", req);
    }

    //世界Boss充值请求
    public void SendCGWorldBossAddAttackReq()
    {
        protocol.CGWorldBossAddAttackReq req = new protocol.CGWorldBossAddAttackReq();
        SendData("protocol.CGWorldBossAddAttackReq", req);
    }

    /// <summary>
    /// 请求本阵侍卫信息
    /// </summary>
    public void SendCGGetWorldBossRoleInfoReq()
    {
        // Carries no fields.
        protocol.CGGetWorldBossRoleInfoReq req = new protocol.CGGetWorldBossRoleInfoReq();
        SendData("protocol.CGGetWorldBossRoleInfoReq", req);
    }

    /// <summary>
    /// 使用/解锁替身娃娃
    /// </summary>
    public void SendCGUseScapegoatBabyReq()
    {
        // Carries no fields. The unuse request below is built the same way.
        protocol.CGUseScapegoatBabyReq req = new protocol.CGUseScapegoatBabyReq();
        SendData("protocol.CGUseScapegoatBabyReq", req);
    }

    /// <summary>
    /// 取消使用替身娃娃
    /// </summary>
    public void SendCGUnuseScapegoatBabyReq()
    {
        protocol.CGUnuseScapegoatBabyReq req = new protocol.CGUnuseScapegoatBabyReq();
        SendData("protocol.CGUnuseScapegoatBabyReq", req);
    }

    /// <summary>
    /// 侍卫布阵
    /// </summary>
    public void SendCGSetFightWarriorReq(uint newPos, uint templateId)
    {
        // Places the warrior with the given template at position newPos.
        // SendCGSetFiveElementWarriorReq below sends the same pair of fields in its own message.
        protocol.CGSetFightWarriorReq req = new protocol.CGSetFightWarriorReq();
        req.pos = newPos;
        req.template_id = templateId;
        Instance.SendData("protocol.CGSetFightWarriorReq", req);
    }

    /// <summary>
    /// 五行阵法sn
    /// </summary>
    public void SendCGSetFiveElementWarriorReq(uint newPos, uint templateId)
    {
        protocol.CGSetFiveElementWarriorReq req = new protocol.CGSetFiveElementWarriorReq();
        req.pos = newPos;
        req.template_id = templateId;
        Instance.SendData("protocol.CGSetFiveElementWarriorReq", req);
    }

    /// <summary>
    /// 替换娃娃布阵
    /// </summary>
    public void SendCGScapegoatBabyStateChgReq(uint state)
    {
        // The caller's state value is sent without any checks.
        protocol.CGScapegoatBabyStateChgReq req = new protocol.CGScapegoatBabyStateChgReq();
        req.state = state;
        Instance.SendData("protocol.CGScapegoatBabyStateChgReq", req);
    }

    /// <summary>
    /// 请求本阵侍卫信息
    /// </summary>
    public void SendCGWorldBossAttackRolesReq(uint id)
    {
        // Sends the world boss id.
        protocol.CGWorldBossAttackRolesReq req = new protocol.CGWorldBossAttackRolesReq();
        req.id = id;
        SendData("protocol.CGWorldBossAttackRolesReq", req);
    }

    /// <summary>
    /// 领取定时奖励
    /// </summary>
    public void SendCGGetTimingRewardReq(uint type)
    {
        // type chooses which timed reward is being collected.
        protocol.CGGetTimingRewardReq req = new protocol.CGGetTimingRewardReq();

        req.type = type;
        SendData("protocol.CGGetTimingRewardReq", req);
    }

    public void SendCGSignInReq()
    {
        // Uses the three-argument SendData call with true.
        protocol.CGSignInReq req = new protocol.CGSignInReq();
        SendData("protocol.CGSignInReq", req, true);
    }

    public void SendCGOnlineRewardReq()
    {
        // Carries no fields.
        protocol.CGOnlineRewardReq req = new protocol.CGOnlineRewardReq();
        SendData("protocol.CGOnlineRewardReq", req);
    }

    /// <summary>
    /// 奴隶市场/天界云店信息请求
    /// </summary>
    public void SendCGNpcShopInfoReq(uint type)
    {
        // type chooses which NPC shop's info is requested. The refresh and buy requests below use
        // the same type field.
        protocol.CGNpcShopInfoReq req = new protocol.CGNpcShopInfoReq();
        req.type = type;
        SendData("protocol.CGNpcShopInfoReq", req);
    }

    /// <summary>
    /// 刷新奴隶市场/天界云店请求
    /// </summary>
    public void SendCGRefreshNpcShopReq(uint type)
    {
        protocol.CGRefreshNpcShopReq req = new protocol.CGRefreshNpcShopReq();
        req.type = type;
        SendData("protocol.CGRefreshNpcShopReq", req);
    }

    /// <summary>
    /// 购买奴隶市场商品
    /// </summary>
    public void SendCGBuyNpcShopReq(uint type, uint index, uint num)
    {
        // Buys num of the entry at index in the shop chosen by type.
        protocol.CGBuyNpcShopReq req = new protocol.CGBuyNpcShopReq();
        req.type = type;
        req.index = index;
        req.num = num;
        SendData("protocol.CGBuyNpcShopReq", req);
    }

    public void SendCGBloodFightInfoRefreshReq()
    {
        // Carries no fields.
        protocol.CGBloodFightInfoRefreshReq req = new protocol.CGBloodFightInfoRefreshReq();
        SendData("protocol.CGBloodFightInfoRefreshReq", req);
    }

    /// <summary>
    /// 选择血拼怪物
    /// </summary>
    /// <param name="id">怪物的唯一Index</param>
    public void SendCGBloodFightChooseMonsterReq(uint id)
    {
        // The id parameter is sent as index. The buff request below does the same.
        protocol.CGBloodFightChooseMonsterReq req = new protocol.CGBloodFightChooseMonsterReq();
        req.index = id;
        SendData("protocol.CGBloodFightChooseMonsterReq", req);
    }

    /// <summary>
    /// 选择Buff
    /// </summary>
    /// <param name="id">Buff的唯一Index</param>
    public void SendCGBloodFightChooseBuffReq(uint id)
    {
        protocol.CGBloodFightChooseBuffReq req = new protocol.CGBloodFightChooseBuffReq();
        req.index = id;
        SendData("protocol.CGBloodFightChooseBuffReq", req);

    }

    /// <summary>
    /// 上交宝藏
    /// </summary>
    public void SendCGBloodFightChooseTreasureReq()
    {
        // Carries no fields.
        protocol.CGBloodFightChooseTreasureReq req = new protocol.CGBloodFightChooseTreasureReq();
        SendData("protocol.CGBloodFightChooseTreasureReq", req);
    }

    /// <summary>
    /// 查看排名
    /// </summary>
    /// <param name="id">排名：1、日排名 2、周排名3、总排名</param>
    public void SendCGGetBloodFightRankReq(uint id)
    {
        // The id parameter is sent as type.
        protocol.CGGetBloodFightRankReq req = new protocol.CGGetBloodFightRankReq();
        req.type = id;
        SendData("protocol.CGGetBloodFightRankReq", req);
    }

    public void SendCGBloodFightMopUpReq()
    {
        // The mop-up and reset requests here carry no fields.
        protocol.CGBloodFightMopUpReq req = new protocol.CGBloodFightMopUpReq();
        SendData("protocol.CGBloodFightMopUpReq", req);
    }

    public void SendCGBloodFightResetReq()
    {
        protocol.CGBloodFightResetReq req = new protocol.CGBloodFightResetReq();
        SendData("protocol.CGBloodFightResetReq", req);
    }
    // 神魂抽取
    public void SendCGSoulRecuitReq(uint id)
    {
        // id is sent as template_id. SendCGStarUpgradeReq below does the same.
        protocol.CGSoulRecuitReq req = new protocol.CGSoulRecuitReq();
        req.template_id = id;
        SendData("protocol.CGSoulRecuitReq", req);
    }

    // 升星请求
    public void SendCGStarUpgradeReq(uint id)
    {
        protocol.CGStarUpgradeReq req = new protocol.CGStarUpgradeReq();
        req.template_id = id;
        SendData("protocol.CGStarUpgradeReq", req);
    }

    /// <summary>
    /// Sends the text signature, the voice signature string and voiceTime as its length.
    /// </summary>
    public void SendCGChangeSignatureReq(string signText, string signVoice, uint voiceTime)
    {
        protocol.CGChangeSignatureReq req = new protocol.CGChangeSignatureReq();
        req.text_signature = signText;
        req.voice_signature = signVoice;
        req.voice_signature_length = voiceTime;
        SendData("protocol.CGChangeSignatureReq", req);
    }

    public void SendCGGambleRaffleReq()
    {
        // The raffle, refresh and world-raffle-info requests carry no fields. Only
        // SendCGGambleRaffleGoReq sends a value, pos.
        protocol.CGGambleRaffleReq req = new protocol.CGGambleRaffleReq();
        SendData("protocol.CGGambleRaffleReq", req);
    }

    public void SendCGGambleRaffleGoReq(uint pos)
    {
        protocol.CGGambleRaffleGoReq req = new protocol.CGGambleRaffleGoReq();
        req.show_pos = pos;
        SendData("protocol.CGGambleRaffleGoReq", req);
    }

    public void SendCGGambleRaffleRefreshReq()
    {
        protocol.CGGambleRaffleRefreshReq req = new protocol.CGGambleRaffleRefreshReq();
        SendData("protocol.CGGambleRaffleRefreshReq", req);
    }

    public void SendCGWorldGambleRaffleInfoReq()
    {
        protocol.CGWorldGambleRaffleInfoReq req = new protocol.CGWorldGambleRaffleInfoReq();
        SendData("protocol.CGWorldGambleRaffleInfoReq", req);
    }

    public void SendCGGetRechargeOptionListReq()
    {
        // Sent through Instance, like several other requests in this file.
        protocol.CGGetRechargeOptionListReq req = new protocol.CGGetRechargeOptionListReq();
        Instance.SendData("protocol.CGGetRechargeOptionListReq", req);
    }

    public void SendCGDeviceTokenChangeReq(string deviceToken)
    {
        // Passes on the new device token string.
        protocol.CGDeviceTokenChangeReq req = new protocol.CGDeviceTokenChangeReq();
        req.device_token = deviceToken;
        SendData("protocol.CGDeviceTokenChangeReq", req);
    }




    /// <summary>
    /// Filters every incoming packet by nowState. It returns true to let the packet through and
    /// false to drop it after logging a warning. Only GSState_GotRoleData admits every message.
    /// Each other handled state admits one expected reply, and GSState_Disconnect admits none.
    /// </summary>
    public override bool PreDealPacket(string sMsgName, object Data)
    {
        // For example, while the state is GSState_SentRelogin, a GCChooseRoleAck falls out of the
        // switch and is ignored, while GCReloginAck returns true.
        switch (nowState)
        {
            case GSState.GSState_Start:
                if (sMsgName == "protocol.GCSyncTimeAck")
                {
                    return true;
                }
                break;
            case GSState.GSState_SyncTime:
                if (sMsgName == "protocol.GCLoadRoleDataAck")
                {
                    return true;
                }
                break;
            // This is the only state in which every message name is accepted, with no name check.
            case GSState.GSState_GotRoleData:
                return true;
            case GSState.GSState_SentRelogin:
                if (sMsgName == "protocol.GCReloginAck")
                {
                    return true;
                }
                break;
            case GSState.GSState_ReloginSuccess:
                if (sMsgName == "protocol.GCGetRoleListAck")
                {
                    return true;
                }
                break;
            case GSState.GSState_GotRoleList:
                if (sMsgName == "protocol.GCChooseRoleAck")
                {
                    return true;
                }
                break;
            // GCLoadRoleDataAck is accepted here as well as in GSState_SyncTime. It is the reply
            // to the SendCGLoadRoleDataReq sent after a role choice succeeds.
            case GSState.GSState_RoleChoosed:
                if (sMsgName == "protocol.GCLoadRoleDataAck")
                {
                    return true;
                }
                break;
        }
        // Reached by every message that did not match, including all messages in
        // GSState_Disconnect, which has no case.
        Debug.LogWarning("Receive msg: " + sMsgName + " when state is: " + nowState + ". Ignore!!!");
        return false;
    }

    /// <summary>
    /// Handles the relogin reply. On failure it shows a dialog and stops. On success it stores the
    /// new session, moves to GSState_ReloginSuccess, asks for the role list and calls
    /// ReSendDataInHelp.
    /// </summary>
    private void _ProccessGCReloginAck(object obj)
    {
        protocol.GCReloginAck reloginAck = (protocol.GCReloginAck)obj;
        // A non-zero error code stops the flow with the state still at GSState_SentRelogin. After
        // that, PreDealPacket accepts only another GCReloginAck.
        if (reloginAck.err_code != 0)
        {
            Debug.LogError("_ProccessGCReloginAck failed with errorcode : " + reloginAck.err_code);
            // The last argument is the name of the private ConfirmLoadLoginScene method below, and
            // it is passed with this GameObject's name.
            NativeInterface.PopupDialog_Wrapper(
                LanguageManager.Instance.GetTextById("static.reconnectFail.title"),
                LanguageManager.Instance.GetTextById("static.reconnectFail.content"),
                0,
                gameObject.name,
                "ConfirmLoadLoginScene"
                );
            return;
        }

        // The session is stored before the state check. It is updated even if the state check
        // below rejects the ack.
        INetManager.m_ReConnectSessionId = reloginAck.relogin_session;

        // The state must move to GSState_ReloginSuccess before SendCGGetRoleListReq. Otherwise
        // PreDealPacket would drop the GCGetRoleListAck reply.
        if (nowState == GSState.GSState_SentRelogin)
        {
            nowState = GSState.GSState_ReloginSuccess;
        }
        else
        {
            Debug.LogWarning("Now state error: " + nowState);
            return;
        }

        SendCGGetRoleListReq();

        // FightController.Instance may be null, for example when no fight controller exists, so
        // the reset runs only if it is present.
        if (FightController.Instance != null)
        {
            FightController.Instance.ResetFightController();
        }

        // Runs last, after the role-list request has been sent and the fight controller reset.
        ReSendDataInHelp();
    }

    /// <summary>
    /// Named in the failed-relogin dialog above. It calls UIHelper.LogOutHandleEvents.
    /// </summary>
    private void ConfirmLoadLoginScene()
    {
        UIHelper.LogOutHandleEvents();
    }

    /// <summary>
    /// The message contents are not read. Only the state transition matters, followed by choosing
    /// the role id already held in HeroData.
    /// </summary>
    private void _ProccessGCGetRoleListAck(object obj)
    {
        if (nowState == GSState.GSState_ReloginSuccess)
        {
            nowState = GSState.GSState_GotRoleList;
        }
        else
        {
            Debug.LogWarning("Now state error: " + nowState);
            return;
        }

        // The role id is read as a role int variable and passed directly as the uint role id.
        SendCGChooseRoleReq(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer((data.ERoleIntVars)data.ERoleIntVars.RV_INT_RoleId));
    }

    /// <summary>
    /// On an error code it shows the error. On success it stores the new name and refreshes each
    /// listed view. Each view is refreshed only when its instance exists.
    /// </summary>
    void _ProccessGCChangeNameAck(object obj)
    {
        protocol.GCChangeNameAck changeNameAck = (protocol.GCChangeNameAck)obj;
        if (changeNameAck.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(changeNameAck.err_code);
        }
        else
        {
            // The name is stored before the refreshes so that each view reads the new value.
            HeroData.Instance.HeroName = changeNameAck.name;
            if (PersonalPropertySubProperty.Instance != null)
            {
                PersonalPropertySubProperty.Instance.RefreshSpec();
            }

            if (MainMenu.Instance != null)
            {
                MainMenu.Instance.Refresh();
            }

            // Both the map controller and its current hero must exist before the hero is notified
            // of the name change.
            if (MapController.Instance != null
                && MapController.Instance.NowMapHero != null)
            {
                MapController.Instance.NowMapHero.OnRecvNickIsChanged();
            }

            // BagManager.Instance itself is not null-checked. Only the bag view it currently shows
            // is.
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }
    }

    /// <summary>
    /// A successful icon change closes the module-layer modal dialog and stores the URL as a
    /// not-yet-checked icon. The displayed HeroIcon is left unchanged.
    /// </summary>
    void _ProcessGCChangeIconAck(object obj)
    {
        protocol.GCChangeIconAck changeIconAck = (protocol.GCChangeIconAck)obj;
        if (changeIconAck.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(changeIconAck.err_code);
        }
        else
        {
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
            // This is the pending icon URL. _ProcessGCChangeIconStatusAck later copies a URL into
            // HeroIcon and clears this field.
            HeroData.Instance.HeroNotCheckedIcon = changeIconAck.icon_url;
            if (PersonalPropertySubProperty.Instance != null)
            {
                PersonalPropertySubProperty.Instance.RefreshSpec();
            }

            if (BagManager.Instance.CurrentBagShowController != null)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }
    }

    /// <summary>
    /// Handles the icon status result. On success the returned URL becomes the hero's icon and the
    /// pending unchecked icon is cleared.
    /// </summary>
    void _ProcessGCChangeIconStatusAck(object obj)
    {
        protocol.GCChangeIconStatusAck changeIconAck = (protocol.GCChangeIconStatusAck)obj;
        if (changeIconAck.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(changeIconAck.err_code);
        }
        else
        {
            // HeroIcon is set before the pending value is cleared, and MainMenu is told about the
            // change only after both fields are updated.
            HeroData.Instance.HeroIcon = changeIconAck.icon_url;
            HeroData.Instance.HeroNotCheckedIcon = string.Empty;
            if (MainMenu.Instance != null)
            {
                MainMenu.Instance.OnIconChange();
            }
        }
    }

    /// <summary>
    /// Handles the role choice result. It moves the state to GSState_RoleChoosed, then either shows
    /// the error or requests the role data and unblocks.
    /// </summary>
    private void _ProccessGCChooseRoleAck(object obj)
    {
        // The state advances before err_code is checked, so it becomes GSState_RoleChoosed even
        // when the choice failed.
        if (nowState == GSState.GSState_GotRoleList)
        {
            nowState = GSState.GSState_RoleChoosed;
        }
        else
        {
            Debug.LogWarning("Now state error: " + nowState);
            return;
        }

        // The cast comes after the state check, so an ack that arrives in the wrong state is
        // rejected before its contents are read.
        protocol.GCChooseRoleAck chooseAck = (protocol.GCChooseRoleAck)obj;
        if (chooseAck.err_code != 0)
        {
            Debug.LogWarning("_ProccessGCChooseRoleAck failed with errorcode : " + chooseAck.err_code);
            // 登录失败
            ErrorCodeController.Instance.ShowError(chooseAck.err_code);
            return;
        }
        else
        {
            // After this request, PreDealPacket in GSState_RoleChoosed lets only GCLoadRoleDataAck
            // through.
            SendCGLoadRoleDataReq();
        }

        // Reached only on success. The error branch returns before this point, so Unblock is not
        // called there.
        BlockManager.Instance().Unblock();
    }

}
