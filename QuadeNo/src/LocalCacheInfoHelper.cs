/*
 * Supplies display and full data for roles, keyed by WrapPBHero. Real players (type 1) are fetched
 * from the server and cached, while types 2, 3 and 4 are built locally from monster, robot and
 * sword-monster config. A request for a type 1 role that has no fresh cache entry sends
 * CGGetRoleBaseInfoReq or CGGetRoleInfoReq and queues the callback under that role.
 * OnRecvPlayerBaseInfo or OnRecvPlayerAllInfo must later run to store the reply and drain the
 * queue. Cache entries are served for 90 seconds after their lastTimeStamp, and a pending request
 * is sent again once 5 seconds pass. The wrapper classes at the end give a social-status price for
 * equips and skills.
 */
using System;
using System.Collections.Generic;
using data;
using UnityEngine;
using protocol;

/// <summary>
/// A single shared object reached through Instance. Lookups in its four dictionaries only match if
/// WrapPBHero compares by value, because every method builds a new wrapper for each call.
/// </summary>
public class LocalCacheInfoController
{
    private const uint OVERTIME = 90;//秒
    private const uint GET_INFO_OVERTIME = 5;//协议5s没有返回则请求再发送一次

    /// <summary>
    /// Created on the first read of Instance, with no locking.
    /// </summary>
    private static LocalCacheInfoController instance;

    //本机玩家缓存
    //key: role_id, value: PlayerBaseInfo
    private Dictionary<WrapPBHero, PlayerBaseInfo> cacheRoleBaseInfo = new Dictionary<WrapPBHero, PlayerBaseInfo>();

    //key: role_id, value: RoleId2BaseDelegates
    private Dictionary<WrapPBHero, RoleId2BaseDelegates> baseInfoDelegates = new Dictionary<WrapPBHero, RoleId2BaseDelegates>();

    //本机玩家缓存
    //key: role_id, value: PlayerAllInfo
    private Dictionary<WrapPBHero, PlayerAllInfo> cacheRoleAllInfo = new Dictionary<WrapPBHero, PlayerAllInfo>();

    //key: role_id, value: RoleId2AllDelegates
    private Dictionary<WrapPBHero, RoleId2AllDelegates> allInfoDelegates = new Dictionary<WrapPBHero, RoleId2AllDelegates>();

    public LocalCacheInfoController()
    {
    }

    public static LocalCacheInfoController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LocalCacheInfoController();
            }
            return instance;
        }
    }

    #region 获得玩家信息
    /// <summary>
    /// Delivers base info through del, either at once or later for type 1. The type picks the
    /// source: 1 uses the cache or the server, 2 is a monster, 3 is a robot, and 4 is a sword
    /// monster mapped to a monster. For any other type, del is never called. When config lookups
    /// fail for types 2, 3 or 4, the method returns without calling del.
    /// </summary>
    public void GetPlayerBaseInfo(PBHero hero, GetPlayerBaseInfoDelegate del, System.Object obj)
    {
        WrapPBHero wrapHero = new WrapPBHero(hero);
        // Only type 1 reads the cache here, and it does so without an age check. Types 2 to 4 are
        // rebuilt on every call, and their cache entry is overwritten.
        if (hero.type == 1 && cacheRoleBaseInfo.ContainsKey(wrapHero))
        {
            PlayerBaseInfo info = cacheRoleBaseInfo[wrapHero];
            if (info.baseInfo != null)
            {
                del(info, obj);
                return;
            }
        }
        // The callback runs before the result is stored, so a callback that looks this hero up
        // again through the synchronous overload will not find it yet.
        if (hero.type == 2)
        {
            PlayerAllInfo tmpAllInfo = GetAllInfo(hero.type, hero.id);
            if (tmpAllInfo == null) return;
            PlayerBaseInfo info = GetMonsterBaseInfo(tmpAllInfo);
            info.hero = wrapHero;
            del(info, obj);
            cacheRoleBaseInfo[info.hero] = info;
        }
        else if (hero.type == 4)
        {
            // For type 4, the hero id is a sword-monster id. The shared monster path is used with
            // that entry's monsterId, and then name, icon and price are overridden.
            SwordMonsterConfig swordMonsterConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_SwordMonster) as SwordMonsterConfig;
            SwordMonsterBase swordMonster = swordMonsterConfig.GetSwordMonsterById(hero.id);
            if (swordMonster == null) return;
            uint monsterId = swordMonster.monsterId;

            PlayerAllInfo tmpAllInfo = GetAllInfo(hero.type, monsterId);
            if (tmpAllInfo == null) return;
            PlayerBaseInfo info = GetMonsterBaseInfo(tmpAllInfo);
            info.baseInfo.nick = swordMonster.monsterName;
            info.baseInfo.icon = swordMonster.monsterIcon;
            uint price = info.baseInfo.price;
            // Only 73.3% of the ratio's deviation from 10000 is applied to the price. For example,
            // ratio 20000 and price 1000 give 1 + 1.0 × 0.7333 = 1.7333, so the price becomes 1733
            // after truncation. Ratio 10000 leaves the price unchanged.
            double ratio = 1.0 + (swordMonster.ratio / 10000.0 - 1) * 0.7333333f;
            info.baseInfo.price = (uint)(ratio * price);
            info.hero = wrapHero;
            del(info, obj);
            cacheRoleBaseInfo[info.hero] = info;
        }
        else if (hero.type == 3)
        {
            RobotConfig robotConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Robot) as RobotConfig;
            RobotTemplate robot = robotConfig.GetRobotById(hero.id);
            if (robot == null)
            {
                return;
            }
            // The robot's leader card item becomes template_id. A robot without a matching item is
            // dropped before any formation is built.
            uint itemId = robot.fighterCards[robot.leaderPos];

            ItemBase base_item = ConfigInstance.Instance().GetItem(itemId);
            if (base_item == null)
            {
                return;
            }

            // GetAllInfo can still return null for a robot that passed the two checks above, for
            // example when the level template for the adjusted hero level is missing.
            PlayerAllInfo tmpAllInfo = GetAllInfo(hero.type, hero.id);
            if (tmpAllInfo == null)
            {
                return;
            }
            PlayerBaseInfo info = new PlayerBaseInfo();
            info.hero = wrapHero;
            info.baseInfo = new PBRoleBaseInfo();
            info.baseInfo.gender = tmpAllInfo.allInfo.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Gender);
            info.baseInfo.job = tmpAllInfo.allInfo.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Job);
            info.baseInfo.nick = tmpAllInfo.allInfo.GetHeroWarrior().warrior.GetStringProp(EWarriorStringProps.WarriorStringProps_Nick);
            info.baseInfo.icon = robot.icon;
            // This uses the same rule as commonLevel in GetAllInfo: hero level 10 shows as 7,
            // while levels 3 and below are shown as is.
            info.baseInfo.level = (HeroData.Instance.HeroLevel > 3) ? HeroData.Instance.HeroLevel - 3 : HeroData.Instance.HeroLevel;
            info.baseInfo.title_id = 0;
            info.baseInfo.template_id = itemId;
            info.baseInfo.price = tmpAllInfo.allInfo.GetFormation().GetPrice();
            del(info, obj);
            cacheRoleBaseInfo[info.hero] = info;
        }
        // Type 1 skipped every branch above. It reaches the server path through the role-id
        // overload, which applies the freshness and resend rules.
        if (hero.type == 1)
        {
            GetPlayerBaseInfo(hero.id, del, obj);
        }
    }
    /// <summary>
    /// Builds an unpersisted warrior at the given level. The level prop, empty equip slots and
    /// empty skill slots are always present. Each later config miss returns the warrior with
    /// whatever has been filled so far.
    /// </summary>
    private PBBaseWarrior CreateBaseWarriorByTemplateIdAndLevel(uint templateId, uint level)
    {
        PBBaseWarrior warrior = new PBBaseWarrior();
        warrior.template_id = templateId;
        PBWarriorIntProp tmpProp = new PBWarriorIntProp();
        tmpProp.prop_id = (uint)EWarriorIntProps.WarriorIntProps_Level;
        tmpProp.value = level;
        warrior.int_props.Add(tmpProp);

        warrior.equip_slots = new PBEquipsSlots();
        warrior.skill_slots = new PBSkillSlots();

        ItemBase base_item = ConfigInstance.Instance().GetItem(warrior.template_id);
        if (base_item == null)
        {
            return warrior;
        }

        WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(base_item.SublistID);
        if (warriorBase == null)
        {
            return warrior;
        }
        // Slot count comes from config, but only the gift slot at position 0, holding the primary
        // skill, is filled.
        warrior.skill_slots.size = warriorBase.skillCount;

        PBSkillSlot slot = new PBSkillSlot();
        slot.is_gift = true;
        slot.pos = 0;
        PBSkill skill = new PBSkill();
        PBUniqueId skillId = new PBUniqueId();
        skillId.id = warriorBase.primiSkillId;
        skillId.server_id = 0;
        // The skill id is stamped with server id 0 and the current time because the warrior is
        // built locally.
        skillId.server_init_time = LocalServerTimeManager.Instance.GetNowTime();
        skill.id = skillId;
        skill.template_id = warriorBase.primiSkillId;
        skill.level = warriorBase.primiSkillLevel;
        slot.skill = skill;
        warrior.skill_slots.slots.Add(slot);

        WarriorPropsBase warriorPropsBase = ConfigInstance.Instance().GetWarriorPropsById(warriorBase.warrorPropsId);
        if (warriorPropsBase == null)
        {
            return warrior;
        }

        // If the primary skill is of skillType 1 and its cittaType is in the listed set, a bonus
        // is computed. The bonus is CalcSkillPower at level 1, keyed by the cittaType value. Any
        // other cittaType, including 822, gives no bonus.
        ItemBase skillItem = ConfigInstance.Instance().GetItem(warriorBase.primiSkillId);
        PBUIntPair citta = null;
        if (skillItem != null)
        {
            SkillConfig skillConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig;
            var skillBase = skillConfig.GetSkillById(skillItem.SublistID);
            if (skillBase != null && skillBase.skillType == 1)
            {
                switch (skillBase.cittaType)
                {
                    case 822:
                        break;
                    case 801:
                    case 803:
                    case 805:
                    case 807:
                    case 809:
                    case 821:
                    case 823:
                        citta = new PBUIntPair()
                        {
                            first = skillBase.cittaType,
                            second = LuaCalcValue.CalcSkillPower(warriorBase.primiSkillId, 1),
                        };
                        break;
                }

            }
        }

        // One int prop is added per key in the props config, computed by Lua at the given level. A
        // prop whose id equals the bonus's cittaType gets the bonus added, so cittaType values are
        // matched against prop ids.
        foreach (EWarriorIntProps type in warriorPropsBase.allProps.Keys)
        {
            tmpProp = new PBWarriorIntProp();
            tmpProp.prop_id = (uint)type;
            tmpProp.value = LuaCalcValue.CalcWarriorProp(warrior.template_id, level, type, 0);
            if (citta != null && citta.first == (uint)type)
            {
                tmpProp.value += citta.second;
            }
            warrior.int_props.Add(tmpProp);
        }
        return warrior;
    }
    /// <summary>
    /// Reads the hero warrior of a built PlayerAllInfo into a PBRoleBaseInfo. It does not set
    /// info.hero, so callers must assign it before caching.
    /// </summary>
    private PlayerBaseInfo GetMonsterBaseInfo(PlayerAllInfo allInfo)
    {
        PlayerBaseInfo info = new PlayerBaseInfo();
        info.baseInfo = new PBRoleBaseInfo();
        info.baseInfo.gender = allInfo.allInfo.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Gender);
        info.baseInfo.job = allInfo.allInfo.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Job);
        info.baseInfo.template_id = allInfo.allInfo.GetHeroWarrior().warrior.templateId;
        info.baseInfo.nick = allInfo.allInfo.GetHeroStringProp(EWarriorStringProps.WarriorStringProps_Nick);

        // Config-built heroes have no icon of their own. Type 4 replaces this empty value with the
        // sword monster's icon.
        info.baseInfo.icon = string.Empty;
        info.baseInfo.level = allInfo.allInfo.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Level);
        info.baseInfo.title_id = 0;
        info.baseInfo.price = allInfo.allInfo.GetFormation().GetPrice();
        return info;
    }

    /// <summary>
    /// Asynchronous base-info lookup for a real player. An invalid id logs an error. The local
    /// player's id is answered fresh from HeroData and never cached. A cached entry younger than
    /// OVERTIME is returned at once. Otherwise the callback is queued, and a request is sent if
    /// needed.
    /// </summary>
    public void GetPlayerBaseInfo(uint roleId, GetPlayerBaseInfoDelegate del, System.Object obj = null)
    {
        WrapPBHero wrapHero = new WrapPBHero(new PBHero() { id = roleId, type = 1 });
        if (roleId == Consts.INVALID_ROLEID)
        {
            Debug.LogError("INVALID ROLEID, RoleId is: " + roleId);
            return;
        }
        if (roleId == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            PlayerBaseInfo info = GetHeroBaseInfo();
            del(info, obj);
            return;
        }
        if (cacheRoleBaseInfo.ContainsKey(wrapHero))
        {
            PlayerBaseInfo info = cacheRoleBaseInfo[wrapHero];
            if (info.baseInfo != null)
            {
                uint timeInterval = LocalServerTimeManager.Instance.GetNowTime();
                // The age check uses unsigned math. With now = 1000, a lastTimeStamp of 950 gives
                // 50 and is served, while 910 gives 90 and is refetched. A timestamp ahead of now
                // wraps to a huge value and counts as stale.
                if (timeInterval - info.lastTimeStamp < LocalCacheInfoController.OVERTIME)
                {
                    //显示出来
                    del(info, obj);
                    return;
                }
            }
        }
        // A request goes out only if nothing is pending for this role, or if the pending entry is
        // at least GET_INFO_OVERTIME old. This check must run before InsertDelegate; otherwise the
        // entry would always exist and the first request would never be sent.
        if (!baseInfoDelegates.ContainsKey(wrapHero) || BaseIsOverTime(wrapHero))
        {
            CGGetRoleBaseInfoReq cgGetRoleBaseInfoReqMsg = new CGGetRoleBaseInfoReq();
            cgGetRoleBaseInfoReqMsg.role_id = roleId;
            GSNetManager.Instance.SendData("protocol.CGGetRoleBaseInfoReq", cgGetRoleBaseInfoReqMsg, false);
        }
        // The callback is queued even when no request was sent, so it rides on the reply to the
        // earlier request.
        InsertDelegate(roleId, del, obj);
    }
    /// <summary>
    /// Builds a fresh snapshot of the local player from HeroData, including vip, laud and GM fields
    /// that the config-built entries leave unset.
    /// </summary>
    public PlayerBaseInfo GetHeroBaseInfo()
    {
        PlayerBaseInfo info = new PlayerBaseInfo();
        info.baseInfo = new PBRoleBaseInfo();
        PBHero hero = new PBHero();
        uint id = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        hero.id = id;
        hero.type = 1;
        info.hero = new WrapPBHero(hero);
        info.baseInfo.role_id = id;
        info.baseInfo.existance = true;
        info.baseInfo.gender = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Gender);
        info.baseInfo.icon = HeroData.Instance.HeroIcon;
        info.baseInfo.job = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Job);
        info.baseInfo.nick = HeroData.Instance.HeroName;
        info.baseInfo.level = HeroData.Instance.HeroLevel;
        info.baseInfo.vip_level = ConfigInstance.Instance().GetMyVIPLV();
        info.baseInfo.laud_times = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_LaudTimes);
        info.baseInfo.laud_points = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_LaudPoints);
        info.baseInfo.title_id = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_TitleId);
        info.baseInfo.price = HeroData.Instance.GetFormation().GetPrice();

        info.baseInfo.gm_type = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_GMType);

        return info;
    }

    private PlayerBaseInfo ExtractBaseInfoFromAllInfo(PlayerAllInfo allInfo)
    {
        return null;
    }

    /// <summary>
    /// Wraps a plain role id as a type 1 hero, matching how replies are keyed.
    /// </summary>
    private void InsertDelegate(uint roleId, GetPlayerBaseInfoDelegate del, System.Object obj)
    {
        PBHero hero = new PBHero();
        hero.id = roleId;
        hero.type = 1;
        WrapPBHero wrapHero = new WrapPBHero(hero);
        InsertDelegate(wrapHero, del, obj);
    }
    /// <summary>
    /// Appends the callback and its state object to the role's pending list, creating the list on
    /// first use.
    /// </summary>
    private void InsertDelegate(WrapPBHero wrapHero, GetPlayerBaseInfoDelegate del, System.Object obj)
    {
        RoleId2BaseDelegates delAndSaveDataList;
        if (baseInfoDelegates.ContainsKey(wrapHero))
        {
            delAndSaveDataList = baseInfoDelegates[wrapHero];
        }
        else
        {
            delAndSaveDataList = new RoleId2BaseDelegates();
            baseInfoDelegates[wrapHero] = delAndSaveDataList;
        }

        SavedPlayerBaseInfoDelegateAndData saveddel = new SavedPlayerBaseInfoDelegateAndData();
        saveddel.del = del;
        saveddel.data = obj;
        delAndSaveDataList.delAndSaveData.Add(saveddel);
        // Every insert moves sendTime forward, even without a new request. As a result, calls made
        // less than 5 seconds apart keep delaying the resend check in BaseIsOverTime.
        delAndSaveDataList.sendTime = LocalServerTimeManager.Instance.GetNowTime();
    }

    /// <summary>
    /// Returns false when nothing is pending for the role. Otherwise it returns true once at least
    /// 5 seconds have passed since sendTime; for example, sendTime 100 and now 105 gives true.
    /// </summary>
    private bool BaseIsOverTime(WrapPBHero wrapHero)
    {
        if (baseInfoDelegates.ContainsKey(wrapHero))
        {
            RoleId2BaseDelegates delAndSaveDataList = baseInfoDelegates[wrapHero];
            if (LocalServerTimeManager.Instance.GetNowTime() - delAndSaveDataList.sendTime >= GET_INFO_OVERTIME)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Synchronous lookup that never contacts the server. It returns the local player's fresh
    /// snapshot, or any cached entry regardless of age, or null.
    /// </summary>
    public PlayerBaseInfo GetPlayerBaseInfo(uint roleId)
    {
        PBHero tmpHero = new PBHero();
        tmpHero.id = roleId;
        tmpHero.type = 1;
        if (roleId == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            PlayerBaseInfo info = GetHeroBaseInfo();
            return info;
        }
        WrapPBHero tmpWrapHero = new WrapPBHero(tmpHero);
        if (cacheRoleBaseInfo.ContainsKey(tmpWrapHero))
        {
            PlayerBaseInfo info = cacheRoleBaseInfo[tmpWrapHero];
            return info;
        }
        return null;
    }

    /// <summary>
    /// Runs the queued callbacks for info.hero in the order they were added, then drops the whole
    /// pending entry. Callbacks with no pending entry are only logged.
    /// </summary>
    private void InvokeDelegates(PlayerBaseInfo info)
    {
        WrapPBHero roleId = info.hero;
        if (baseInfoDelegates.ContainsKey(roleId))
        {
            RoleId2BaseDelegates delAndSaveDataList = baseInfoDelegates[roleId];
            List<SavedPlayerBaseInfoDelegateAndData> delandSaveData = delAndSaveDataList.delAndSaveData;
            for (int i = 0; i < delandSaveData.Count; ++i)
            {
                delandSaveData[i].del(info, delandSaveData[i].data);
            }
            // Removing the entry is what lets the next stale lookup send a new request without
            // waiting for the 5-second resend.
            baseInfoDelegates.Remove(roleId);
        }
        else
        {
            Debug.Log("UnContantHero: id = " + roleId);
        }
    }

    /// <summary>
    /// Entry point for a server reply. The reply is stored before the callbacks run, so callbacks
    /// and the synchronous overload can already read it.
    /// </summary>
    public void OnRecvPlayerBaseInfo(PlayerBaseInfo info)
    {
        WrapPBHero roleId = info.hero;
        cacheRoleBaseInfo[roleId] = info;
        InvokeDelegates(cacheRoleBaseInfo[roleId]);
    }
    #endregion

    #region 获得玩家详细信息
    /// <summary>
    /// Full-info counterpart of the base-info lookup. Unlike that path, any type with a cached
    /// non-null allInfo is served from cache without an age check, so config-built types 2 to 4 are
    /// built once and reused.
    /// </summary>
    public void GetAllPlayerInfo(PBHero hero, GetPlayerAllInfoDelegate del, System.Object obj)
    {
        WrapPBHero wrapHero = new WrapPBHero(hero);
        if (cacheRoleAllInfo.ContainsKey(wrapHero))
        {
            PlayerAllInfo info = cacheRoleAllInfo[wrapHero];
            if (info != null && info.allInfo != null)
            {
                del(info, obj);
                return;
            }
        }
        if (hero.type == 2)
        {
            PlayerAllInfo allInfo = GetAllInfo(hero.type, hero.id);
            del(allInfo, obj);
            cacheRoleAllInfo[wrapHero] = allInfo;
        }
        else if (hero.type == 4)
        {
            SwordMonsterConfig swordMonsterConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_SwordMonster) as SwordMonsterConfig;
            SwordMonsterBase swordMonster = swordMonsterConfig.GetSwordMonsterById(hero.id);
            if (swordMonster == null) return;
            uint monsterId = swordMonster.monsterId;

            PlayerAllInfo allInfo = GetAllInfo(hero.type, monsterId);
            if (allInfo == null) return;
            // Type 4 reuses the mapped monster's data under the sword monster's display name. The
            // result is cached under the type 4 key, not the monster id.
            allInfo.allInfo.HeroName = swordMonster.monsterName;
            del(allInfo, obj);
            cacheRoleAllInfo[wrapHero] = allInfo;
        }
        else if (hero.type == 3)
        {
            PlayerAllInfo allInfo = GetAllInfo(hero.type, hero.id);
            del(allInfo, obj);
            cacheRoleAllInfo[wrapHero] = allInfo;
        }
        // Type 1 goes through the role-id overload, which applies the freshness check, the request
        // and the UI block.
        if (hero.type == 1)
        {
            GetAllPlayerInfo(hero.id, del, obj);
        }
    }

    /// <summary>
    /// Builds a complete formation for a robot (type 3) or, for every other type, for a monster
    /// looked up by monsterId. Any missing leader item, warrior entry, level template or props
    /// entry returns null. After SetFormation, each fight and element warrior's extended props and
    /// social status are recomputed.
    /// </summary>
    private PlayerAllInfo GetAllInfo(uint type, uint monsterId)
    {
        PlayerAllInfo allInfo = new PlayerAllInfo();
        if (type == 3)
        {
            RobotConfig robotConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Robot) as RobotConfig;
            RobotTemplate robot = robotConfig.GetRobotById(monsterId);

            if (robot == null)
            {
                return null;
            }

            uint itemId = robot.fighterCards[robot.leaderPos];

            ItemBase base_item = ConfigInstance.Instance().GetItem(itemId);
            if (base_item == null)
            {
                return null;
            }

            WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(base_item.SublistID);
            if (warriorBase == null)
            {
                return null;
            }


            allInfo.allInfo = new PlayerInfoBase();
            PBFormation pbFormation = new PBFormation();

            PBBaseWarrior warrior = null;

            // Robot cards are scaled to the local hero's level minus 3, not stored with their own
            // levels. Hero level 10, for example, gives level 7 on every card.
            uint commonLevel = (HeroData.Instance.HeroLevel > 3) ? HeroData.Instance.HeroLevel - 3 : HeroData.Instance.HeroLevel;
            LevelConfig levelConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig;
            LevelTemplate level = levelConfig.GetLevelTemplateByLevel(commonLevel);
            if (level == null)
            {
                return null;
            }

            // count caps the non-leader fighters at level.maxFighter. With maxFighter 3 and five
            // eligible cards, only the first three in key order are placed.
            int count = 0;
            foreach (var pos in robot.fighterCards.Keys)
            {
                uint posval = pos;
                if (posval == robot.leaderPos || robot.fighterCards[pos] == 0 || count >= level.maxFighter)
                {
                    continue;
                }
                PBCardWarriorFormationPosition tmpCardPos = new PBCardWarriorFormationPosition();
                tmpCardPos.card = new PBCardWarrior();
                warrior = CreateBaseWarriorByTemplateIdAndLevel(robot.fighterCards[pos], commonLevel);
                tmpCardPos.card.base_warrior = warrior;
                tmpCardPos.pos = posval;
                pbFormation.fight_cards.Add(tmpCardPos);

                count += 1;
            }

            // Element positions of 0 and empty card ids are skipped. The monster path skips only
            // empty ids.
            foreach (var pos in robot.elementCards.Keys)
            {
                uint posval = pos;
                if (posval == 0 || robot.elementCards[pos] == 0)
                {
                    continue;
                }
                PBCardWarriorFormationPosition tmpCardPos = new PBCardWarriorFormationPosition();
                tmpCardPos.card = new PBCardWarrior();
                warrior = CreateBaseWarriorByTemplateIdAndLevel(robot.elementCards[pos], commonLevel);
                tmpCardPos.card.base_warrior = warrior;
                tmpCardPos.pos = posval;
                pbFormation.five_element_cards.Add(tmpCardPos);
            }


            pbFormation.hero = new PBHeroWarriorFormationPosition();
            pbFormation.hero.hero = new PBHeroWarrior();
            warrior = CreateBaseWarriorByTemplateIdAndLevel(itemId, commonLevel);

            // Gender and job are appended after the props computed by
            // CreateBaseWarriorByTemplateIdAndLevel, since neither comes from the props config.
            PBWarriorIntProp tmpProp = new PBWarriorIntProp();
            tmpProp.prop_id = (uint)EWarriorIntProps.WarriorIntProps_Gender;
            tmpProp.value = warriorBase.gender;
            warrior.int_props.Add(tmpProp);

            tmpProp = new PBWarriorIntProp();
            tmpProp.prop_id = (uint)EWarriorIntProps.WarriorIntProps_Job;
            tmpProp.value = warriorBase.job;
            warrior.int_props.Add(tmpProp);

            PBWarriorStringProp tmpStrProp = new PBWarriorStringProp();
            tmpStrProp.prop_id = (uint)EWarriorStringProps.WarriorStringProps_Nick;
            if (string.IsNullOrEmpty(robot.name))
            {
                tmpStrProp.value = base_item.m_ItemName;
            }
            else
            {
                tmpStrProp.value = robot.name;
            }
            warrior.string_props.Add(tmpStrProp);

            pbFormation.hero.hero.base_warrior = warrior;
            pbFormation.hero.pos = robot.leaderPos;

            allInfo.allInfo.SetFormation(pbFormation);

            List<WrapWarrior> warriors = allInfo.allInfo.GetFightWarriors();
            warriors.AddRange(allInfo.allInfo.GetElementWarriors());

            // SocialStatus is the Lua warrior price plus the skill social status. It is written
            // after CalcExtendProps, so the price sees the extended props. A template id of 0 is
            // logged but still processed.
            for (int i = 0; i < warriors.Count; ++i)
            {
                Warrior tmp = warriors[i].warrior;
                if (tmp.templateId == 0)
                {
                    Debug.LogError(tmp.ToString());
                }
                warriors[i].CalcExtendProps();
                tmp.intProps[EWarriorIntProps.WarriorIntProps_SocialStatus] = LuaCalcValue.CalcWarriorPrice(tmp) + warriors[i].CalSkillSocialStatus();
            }
        }
        else
        {
            MonsterConfig monsterConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Monster) as MonsterConfig;
            MonsterBase monster = monsterConfig.GetMonsterById(monsterId);

            if (monster == null)
            {
                return null;
            }

            // Monster cards carry their own level, so unlike robots nothing depends on the local
            // hero's level.
            CardWithLevel mainCard = monster._fighterCards[monster.leaderPos];
            uint itemId = mainCard.warriorItemId;

            ItemBase base_item = ConfigInstance.Instance().GetItem(itemId);
            if (base_item == null)
            {
                return null;
            }

            WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(base_item.SublistID);
            if (warriorBase == null)
            {
                return null;
            }

            WarriorPropsConfig warriorPropsConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig;
            WarriorPropsBase warriorPropsBase = warriorPropsConfig.GetWarriorPropsById(warriorBase.warrorPropsId);
            if (warriorPropsBase == null)
            {
                return null;
            }

            allInfo.allInfo = new PlayerInfoBase();
            PBFormation pbFormation = new PBFormation();

            PBBaseWarrior warrior = null;
            PBWarriorIntProp tmpProp = null;

            // Fighters exclude the leader position and empty ids, and, unlike robots, have no
            // maxFighter cap.
            foreach (var pos in monster._fighterCards.Keys)
            {
                uint posval = pos;
                if (posval == monster.leaderPos)
                {
                    continue;
                }
                if (monster._fighterCards[pos].warriorItemId == 0)
                {
                    continue;
                }
                PBCardWarriorFormationPosition tmpCardPos = new PBCardWarriorFormationPosition();
                tmpCardPos.card = new PBCardWarrior();
                warrior = CreateBaseWarriorByTemplateIdAndLevel(monster._fighterCards[pos].warriorItemId, monster._fighterCards[pos].level);
                tmpCardPos.card.base_warrior = warrior;
                tmpCardPos.pos = posval;
                pbFormation.fight_cards.Add(tmpCardPos);
            }

            foreach (var pos in monster._elementCards.Keys)
            {
                uint posval = pos;
                if (monster._elementCards[pos].warriorItemId == 0)
                {
                    continue;
                }
                PBCardWarriorFormationPosition tmpCardPos = new PBCardWarriorFormationPosition();
                tmpCardPos.card = new PBCardWarrior();
                warrior = CreateBaseWarriorByTemplateIdAndLevel(monster._elementCards[pos].warriorItemId, monster._elementCards[pos].level);
                tmpCardPos.card.base_warrior = warrior;
                tmpCardPos.pos = posval;
                pbFormation.five_element_cards.Add(tmpCardPos);
            }


            pbFormation.hero = new PBHeroWarriorFormationPosition();
            pbFormation.hero.hero = new PBHeroWarrior();
            // The leader becomes the formation hero with config gender and job. Its nick is the
            // monster name, falling back to the item name when the monster name is empty.
            warrior = CreateBaseWarriorByTemplateIdAndLevel(mainCard.warriorItemId, mainCard.level);
            tmpProp = new PBWarriorIntProp();
            tmpProp.prop_id = (uint)EWarriorIntProps.WarriorIntProps_Gender;
            tmpProp.value = warriorBase.gender;
            warrior.int_props.Add(tmpProp);

            tmpProp = new PBWarriorIntProp();
            tmpProp.prop_id = (uint)EWarriorIntProps.WarriorIntProps_Job;
            tmpProp.value = warriorBase.job;
            warrior.int_props.Add(tmpProp);

            PBWarriorStringProp tmpStrProp = new PBWarriorStringProp();
            tmpStrProp.prop_id = (uint)EWarriorStringProps.WarriorStringProps_Nick;
            if (string.IsNullOrEmpty(monster.name))
            {
                tmpStrProp.value = base_item.m_ItemName;
            }
            else
            {
                tmpStrProp.value = monster.name;
            }
            warrior.string_props.Add(tmpStrProp);

            pbFormation.hero.hero.base_warrior = warrior;
            pbFormation.hero.pos = monster.leaderPos;

            allInfo.allInfo.SetFormation(pbFormation);


            List<WrapWarrior> warriors = allInfo.allInfo.GetFightWarriors();
            warriors.AddRange(allInfo.allInfo.GetElementWarriors());

            for (int i = 0; i < warriors.Count; ++i)
            {
                warriors[i].CalcExtendProps();
                Warrior tmp = warriors[i].warrior;
                tmp.intProps[EWarriorIntProps.WarriorIntProps_SocialStatus] =
                    LuaCalcValue.CalcWarriorPrice(tmp) + warriors[i].CalSkillSocialStatus();
            }
        }
        return allInfo;
    }

    /// <summary>
    /// Asynchronous full-info lookup for a real player. The local player gets HeroData.Instance
    /// itself, not a copy. Fresh cache entries are served at once. Otherwise a request is sent
    /// under the same pending and 5-second rules as base info, and the callback is queued.
    /// </summary>
    public void GetAllPlayerInfo(uint roleId, GetPlayerAllInfoDelegate del, System.Object obj = null)
    {
        WrapPBHero wrapHero = new WrapPBHero(new PBHero() { id = roleId, type = 1 });
        if (roleId == Consts.INVALID_ROLEID)
        {
            Debug.LogError("INVALID ROLEID");
            return;
        }
        if (roleId == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            PlayerAllInfo info = new PlayerAllInfo();
            info.allInfo = HeroData.Instance;
            del(info, obj);
            return;
        }
        // This branch reads lastTimeStamp without checking the entry for null, unlike the PBHero
        // overload.
        if (cacheRoleAllInfo.ContainsKey(wrapHero))
        {
            PlayerAllInfo info = cacheRoleAllInfo[wrapHero];
            uint timeInterval = LocalServerTimeManager.Instance.GetNowTime();
            if (timeInterval - info.lastTimeStamp < LocalCacheInfoController.OVERTIME)
            {
                //显示出来
                del(info, obj);
                return;
            }
        }
        if (!allInfoDelegates.ContainsKey(wrapHero) || AllIsOverTime(wrapHero))
        {
            CGGetRoleInfoReq cgGetRoleInfoReqMsg = new CGGetRoleInfoReq();
            cgGetRoleInfoReqMsg.role_id = roleId;
            GSNetManager.Instance.SendData("protocol.CGGetRoleInfoReq", cgGetRoleInfoReqMsg, false);
        }
        InsertDelegate(wrapHero, del, obj);
        // Every queued call blocks the UI, even one that sent no request. The block is released
        // only in InvokeDelegates, once no full-info request is pending for any role.
        BlockManager.Instance().Block("");
    }

    private void InsertDelegate(uint roleId, GetPlayerAllInfoDelegate del, System.Object obj)
    {
        PBHero hero = new PBHero();
        hero.id = roleId;
        hero.type = 1;
        WrapPBHero wrapHero = new WrapPBHero(hero);
        InsertDelegate(wrapHero, del, obj);
    }

    /// <summary>
    /// Same queueing rule as the base-info InsertDelegate, including moving sendTime forward on
    /// every insert.
    /// </summary>
    private void InsertDelegate(WrapPBHero wrapHero, GetPlayerAllInfoDelegate del, System.Object obj)
    {
        RoleId2AllDelegates delAndSaveDataList;
        if (allInfoDelegates.ContainsKey(wrapHero))
        {
            delAndSaveDataList = allInfoDelegates[wrapHero];
        }
        else
        {
            delAndSaveDataList = new RoleId2AllDelegates();
            allInfoDelegates[wrapHero] = delAndSaveDataList;
        }

        SavedPlayerAllInfoDelegateAndData saveddel = new SavedPlayerAllInfoDelegateAndData();
        saveddel.del = del;
        saveddel.data = obj;
        delAndSaveDataList.delAndSaveData.Add(saveddel);
        delAndSaveDataList.sendTime = LocalServerTimeManager.Instance.GetNowTime();
    }

    /// <summary>
    /// Same 5-second test as BaseIsOverTime, applied to pending full-info requests.
    /// </summary>
    private bool AllIsOverTime(WrapPBHero wrapHero)
    {
        if (allInfoDelegates.ContainsKey(wrapHero))
        {
            RoleId2AllDelegates delAndSaveDataList = allInfoDelegates[wrapHero];
            if (LocalServerTimeManager.Instance.GetNowTime() - delAndSaveDataList.sendTime >= GET_INFO_OVERTIME)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The pending key is rebuilt as type 1 from the role id stored inside the reply. A reply with
    /// no pending entry runs nothing and leaves the UI block in place.
    /// </summary>
    private void InvokeDelegates(PlayerAllInfo info)
    {
        WrapPBHero roleId = new WrapPBHero(new PBHero() { id = info.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId), type = 1 });
        if (allInfoDelegates.ContainsKey(roleId))
        {
            RoleId2AllDelegates delAndSaveDataList = allInfoDelegates[roleId];
            List<SavedPlayerAllInfoDelegateAndData> delandSaveData = delAndSaveDataList.delAndSaveData;
            for (int i = 0; i < delandSaveData.Count; ++i)
            {
                delandSaveData[i].del(info, delandSaveData[i].data);
            }
            allInfoDelegates.Remove(roleId);
            // Unblock runs only when the last pending full-info request for any role has been
            // answered.
            if (allInfoDelegates.Count <= 0)
            {
                BlockManager.Instance().Unblock();
            }
        }
    }

    /// <summary>
    /// Caches the reply under a type 1 key taken from its role id, then drains the callbacks
    /// waiting for that role.
    /// </summary>
    public void OnRecvPlayerAllInfo(PlayerAllInfo info)
    {
        PBHero tmpHero = new PBHero();
        tmpHero.id = info.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        tmpHero.type = 1;
        WrapPBHero roleId = new WrapPBHero(tmpHero);
        cacheRoleAllInfo[roleId] = info;
        InvokeDelegates(info);
    }
    #endregion

    /// <summary>
    /// Clears both caches and both pending queues. Replies that arrive later only refill the cache,
    /// because their callbacks are gone.
    /// </summary>
    public void RemoveLocalCacheInfo()
    {
        cacheRoleBaseInfo.Clear();
        baseInfoDelegates.Clear();
        cacheRoleAllInfo.Clear();
        allInfoDelegates.Clear();
    }
}

#region 结构体
/// <summary>
/// Base for the wrappers that tie a protocol object to the PlayerInfoBase that owns it. GetPrice
/// defaults to 0 for kinds that add no value.
/// </summary>
public abstract class IWrapClassBase
{
    protected PlayerInfoBase player;
    public IWrapClassBase(PlayerInfoBase p) { player = p; }
    public virtual uint GetPrice()
    {
        return 0;
    }
}

public class WrapEquip : IWrapClassBase
{
    public uint cardId;
    public PBEquip mEquip;
    public WrapEquip(PlayerInfoBase p) : base(p) { }
    public PBEquip equip
    {
        get
        {
            return mEquip;
        }
        set
        {
            mEquip = value;
        }
    }
    /// <summary>
    /// The price is the equip's social_status, read from mEquip, which the equip property also
    /// sets.
    /// </summary>
    public override uint GetPrice()
    {
        uint ret = mEquip.social_status;
        return ret;
    }
}

public class WrapSkill : IWrapClassBase
{
    public uint cardId;
    public PBSkill mSkill;
    public bool isGift;
    public WrapSkill(PlayerInfoBase p) : base(p) { }
    public PBSkill skill
    {
        get
        {
            return mSkill;
        }
        set
        {
            mSkill = value;
        }
    }
    /// <summary>
    /// Like WrapEquip, the price is the social_status of the wrapped skill.
    /// </summary>
    public override uint GetPrice()
    {
        return mSkill.social_status;
    }
}

/// <summary>
/// Carries the data without adding to price.
/// </summary>
public class WrapOrgAri : IWrapClassBase
{
    public PBOrgAir orgAir;
    public WrapOrgAri(PlayerInfoBase p) : base(p) { }
    public override uint GetPrice()
    {
        return 0;
    }
}

/// <summary>
/// Holds words data and contributes 0 to price.
/// </summary>
public class WrapWords : IWrapClassBase
{
    public PBWords words;
    public WrapWords(PlayerInfoBase p) : base(p) { }
    public override uint GetPrice()
    {
        return 0;
    }
}

/// <summary>
/// Holds a form book and contributes 0 to price.
/// </summary>
public class WrapFormBook : IWrapClassBase
{
    public PBFormBook formBook;
    public WrapFormBook(PlayerInfoBase p) : base(p) { }
    public override uint GetPrice()
    {
        return 0;
    }
}

#endregion
