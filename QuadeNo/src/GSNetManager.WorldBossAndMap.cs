using UnityEngine;
using System.Collections.Generic;

public partial class GSNetManager : INetManager
{
    #region test fight
    /// <summary>
    /// A test fight is played straight from the procedure, with no loot.
    /// </summary>
    private void _ProccessGCTestMonsterFightAck(object obj)
    {
        protocol.GCTestMonsterFightAck ack = (protocol.GCTestMonsterFightAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.Test, ack.procedure);
        }
    }
    #endregion

    #region expert advice
    /// <summary>
    /// A new advice joins the adventures as the role data's advices do (left_time is the stamp it
    /// can be claimed at). Met during a fight, it is also announced when the fight ends.
    /// </summary>
    private void _ProccessGCExpertAdviceGiftNtf(object obj)
    {
        protocol.GCExpertAdviceGiftNtf ntf = (protocol.GCExpertAdviceGiftNtf)obj;
        if (ntf.advice == null)
        {
            return;
        }
        // The constructor adds the advice to AdventureDataManager.
        new ExpertAdviceData(ntf.advice.type, ntf.advice.left_time, ntf.advice.id);
        if (FightController.Instance.IsFighting)
        {
            FightController.Instance.MeetExpert(ntf.advice.type, ntf.advice.left_time);
        }
        if (AdventurePanel.Instance != null)
        {
            AdventurePanel.Instance.RefreshSpec();
        }
    }

    /// <summary>
    /// The claimed advice (ack.id) leaves the adventures and the experience gained is shown.
    /// </summary>
    private void _ProccessGCExpertAdviceGiftAck(object obj)
    {
        protocol.GCExpertAdviceGiftAck ack = (protocol.GCExpertAdviceGiftAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        List<IAdventureDataBase> adventures = AdventureDataManager.Instance.AllAdventures;
        for (int i = 0; i < adventures.Count; i++)
        {
            ExpertAdviceData advice = adventures[i] as ExpertAdviceData;
            if (advice != null && advice.Idx == ack.id)
            {
                adventures.RemoveAt(i);
                break;
            }
        }
        if (AdventurePanel.Instance != null)
        {
            AdventurePanel.Instance.RefreshSpec();
        }
        GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("exp", ack.exp),
                                                (int)NoticeType.NT_SysNotice);
    }
    #endregion

    #region login raffle
    private void _ProccessGCGetLoginRaffleLootAck(object obj)
    {
        protocol.GCGetLoginRaffleLootAck ack = (protocol.GCGetLoginRaffleLootAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (LoginRafflePanel.Instance != null)
        {
            LoginRafflePanel.Instance.OnRecvGCGetLoginRaffleLootAck(ack);
        }
    }
    #endregion

    #region map
    /// <summary>
    /// The server keeps the position the map sent; only a refusal needs the player's attention.
    /// </summary>
    private void _ProccessGCChangeMapAck(object obj)
    {
        protocol.GCChangeMapAck ack = (protocol.GCChangeMapAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
    }

    private void _ProccessGCSyncChangeMapCoordinateNtf(object obj)
    {
        protocol.GCSyncChangeMapCoordinateNtf ntf = (protocol.GCSyncChangeMapCoordinateNtf)obj;
        if (MapController.Instance == null)
        {
            return;
        }
        for (int i = 0; i < ntf.info.Count; i++)
        {
            MapController.Instance.ChangeSingleRoleInfo(ntf.info[i]);
        }
    }

    /// <summary>
    /// A role that left the map loses its position and model, as a role that logs out does.
    /// </summary>
    private void _ProccessGCSyncDeleteFromMapNtf(object obj)
    {
        protocol.GCSyncDeleteFromMapNtf ntf = (protocol.GCSyncDeleteFromMapNtf)obj;
        if (MapController.Instance == null)
        {
            return;
        }
        for (int i = 0; i < ntf.info.Count; i++)
        {
            MapController.Instance.OnSingleRoleLogOut(ntf.info[i].role_id);
        }
    }

    /// <summary>
    /// true while the arena or the dungeon map is open, false when it closes; sent as 1 or 0.
    /// </summary>
    public void SendCGSetHideStateReq(bool hide)
    {
        protocol.CGSetHideStateReq req = new protocol.CGSetHideStateReq();
        req.value = hide ? (uint)data.EBoolean.True : (uint)data.EBoolean.False;
        SendData("protocol.CGSetHideStateReq", req);
    }
    #endregion

    #region rob
    private void _ProccessGCRobListAck(object obj)
    {
        protocol.GCRobListAck ack = (protocol.GCRobListAck)obj;
        if (RobPeopleController.Instance != null)
        {
            RobPeopleController.Instance.OnRecvRobList(ack.heros);
        }
    }

    /// <summary>
    /// The fight controller shows an error reply itself and closes the fight.
    /// </summary>
    private void _ProccessGCRobAck(object obj)
    {
        protocol.GCRobAck ack = (protocol.GCRobAck)obj;
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.Rob, ack);
        }
    }

    /// <summary>
    /// The stamp keeps the fragment's kind in the rob list for a while; the list is made again.
    /// </summary>
    private void _ProccessGCRobInfoChangeNtf(object obj)
    {
        protocol.GCRobInfoChangeNtf ntf = (protocol.GCRobInfoChangeNtf)obj;
        HeroData.Instance.SetRobTimeStamp(ntf.template_id, ntf.timestamp);
        if (RobInfoListController.Instance != null)
        {
            RobInfoListController.Instance.OnRobSuccess();
        }
    }

    private void _ProccessGCFragmentComposeAck(object obj)
    {
        protocol.GCFragmentComposeAck ack = (protocol.GCFragmentComposeAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (RobInfoListController.Instance != null)
        {
            RobInfoListController.Instance.OnRobSuccess();
        }
        if (ack.reward != null)
        {
            GameSceneController.Instance.ShowRewards(ack.reward);
        }
    }
    #endregion

    #region world boss
    /// <summary>
    /// The adventure page of type T when the adventure panel shows it, otherwise null.
    /// </summary>
    private T GetNowAdventurePage<T>() where T : IAdventureBase
    {
        if (AdventurePanel.Instance == null || AdventurePanel.Instance.GetNowAdventurePanelGO() == null)
        {
            return null;
        }
        return AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<T>();
    }

    /// <summary>
    /// Both the adventure page and the boss screen poll this; each takes the state it shows.
    /// </summary>
    private void _ProccessGCWorldBossInfosAck(object obj)
    {
        protocol.GCWorldBossInfosAck ack = (protocol.GCWorldBossInfosAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        boss_id = ack.boss_id;
        WorldBossBase page = GetNowAdventurePage<WorldBossBase>();
        if (page != null)
        {
            page.OnRecvWorldBossInfo(ack);
        }
        if (WorldBossUIController.Instance != null)
        {
            WorldBossUIController.Instance.OnRecvWorldBossInfo(ack);
        }
    }

    /// <summary>
    /// An open rank list takes the damage ranking; otherwise the adventure page asked for it and
    /// opens the rank list.
    /// </summary>
    private void _ProccessGCWorldBossAttakInfosAck(object obj)
    {
        protocol.GCWorldBossAttakInfosAck ack = (protocol.GCWorldBossAttakInfosAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WorldBossRankController.Instance != null)
        {
            WorldBossRankController.Instance.OnRecvWorldBossRankListInfos(ack);
            return;
        }
        WorldBossBase page = GetNowAdventurePage<WorldBossBase>();
        if (page != null)
        {
            page.OnRecvWorldBossRankListInfos(ack);
        }
    }

    /// <summary>
    /// The fight controller plays the attack (or shows the error and closes). The boss screen then
    /// asks again for the attack cooldown, which the attack has started.
    /// </summary>
    private void _ProccessGCWorldBossAttackAck(object obj)
    {
        protocol.GCWorldBossAttackAck ack = (protocol.GCWorldBossAttackAck)obj;
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.WorldBoss, ack);
        }
        if (ack.err_code == 0 && WorldBossUIController.Instance != null)
        {
            SendCGGetWorldBossRoleInfoReq();
        }
    }

    /// <summary>
    /// An attack paid to skip the cooldown (constant SIC_WorldBossFightWithoutCool) is answered
    /// like an attack. No contract of this name exists, so the socket cannot decode one; should one
    /// come, it carries the attack reply.
    /// </summary>
    private void _ProccessGCWorldBossAttackWithoutCoolAck(object obj)
    {
        _ProccessGCWorldBossAttackAck(obj);
    }

    /// <summary>
    /// A paid revive ends the cooldown; the boss screen asks for its attack state again.
    /// </summary>
    private void _ProccessGCWorldBossReviveAck(object obj)
    {
        protocol.GCWorldBossReviveAck ack = (protocol.GCWorldBossReviveAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WorldBossUIController.Instance != null)
        {
            SendCGGetWorldBossRoleInfoReq();
        }
    }

    /// <summary>
    /// A paid extra attack raises the damage bonus; the boss screen asks for it again.
    /// </summary>
    private void _ProccessGCWorldBossAddAttackAck(object obj)
    {
        protocol.GCWorldBossAddAttackAck ack = (protocol.GCWorldBossAddAttackAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WorldBossUIController.Instance != null)
        {
            SendCGGetWorldBossRoleInfoReq();
        }
    }

    private void _ProccessGCGetWorldBossRoleInfoAck(object obj)
    {
        protocol.GCGetWorldBossRoleInfoAck ack = (protocol.GCGetWorldBossRoleInfoAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WorldBossUIController.Instance != null)
        {
            WorldBossUIController.Instance.RefreshRoleInfo(ack);
        }
    }

    /// <summary>
    /// The server tells that the damage protection is now in use.
    /// </summary>
    private void _ProccessGCUseScapegoatBabyNtf(object obj)
    {
        protocol.GCUseScapegoatBabyNtf ntf = (protocol.GCUseScapegoatBabyNtf)obj;
        if (ntf.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ntf.err_code);
            return;
        }
        WorldBossBase page = GetNowAdventurePage<WorldBossBase>();
        if (page != null)
        {
            page.UseSubstituteState(true);
        }
    }

    private void _ProccessGCUseScapegoatBabyAck(object obj)
    {
        protocol.GCUseScapegoatBabyAck ack = (protocol.GCUseScapegoatBabyAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        WorldBossBase page = GetNowAdventurePage<WorldBossBase>();
        if (page != null)
        {
            page.UseSubstituteState(true);
        }
    }

    private void _ProccessGCUnuseScapegoatBabyAck(object obj)
    {
        protocol.GCUnuseScapegoatBabyAck ack = (protocol.GCUnuseScapegoatBabyAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        WorldBossBase page = GetNowAdventurePage<WorldBossBase>();
        if (page != null)
        {
            page.UseSubstituteState(false);
        }
    }

    /// <summary>
    /// Registered under its CG name: the reward of the last hit on the boss.
    /// </summary>
    private void _ProcessCGWorldBossLastHurtNtf(object obj)
    {
        protocol.CGWorldBossLastHurtNtf ntf = (protocol.CGWorldBossLastHurtNtf)obj;
        boss_id = ntf.boss_id;
        if (ntf.loot_reward != null)
        {
            GameSceneController.Instance.ShowRewards(ntf.loot_reward, LanguageManager.Instance.GetTextById("static.worldboss.last"));
        }
    }

    /// <summary>
    /// state 1 lets the protection fight on its own, 2 stops it; the new cooldown comes with the
    /// attack state the boss screen asks for again.
    /// </summary>
    private void _ProcessGCScapegoatBabyStateChgAck(object obj)
    {
        protocol.GCScapegoatBabyStateChgAck ack = (protocol.GCScapegoatBabyStateChgAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WorldBossUIController.Instance != null)
        {
            WorldBossUIController.Instance.SetSubstituteInfo(ack.state);
            SendCGGetWorldBossRoleInfoReq();
        }
    }

    private void _ProcessGCWorldBossAttackRolesAck(object obj)
    {
        protocol.GCWorldBossAttackRolesAck ack = (protocol.GCWorldBossAttackRolesAck)obj;
        if (WorldBossUIController.Instance != null)
        {
            WorldBossUIController.Instance.OnRecvAttackRoles(ack);
        }
    }
    #endregion

    #region timing reward, sign-in and online reward
    private void _ProccessGCGetTimingRewardAck(object obj)
    {
        protocol.GCGetTimingRewardAck ack = (protocol.GCGetTimingRewardAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (ack.rewards != null)
        {
            GameSceneController.Instance.ShowRewards(ack.rewards);
        }
        if (ack.add_rewards != null)
        {
            GameSceneController.Instance.CheckLootRewardContantNewItem(ack.add_rewards);
        }
    }

    /// <summary>
    /// The last claim time of each timing reward, as the role data gives them.
    /// </summary>
    private void _ProccessGCTimingRewardChangeNft(object obj)
    {
        protocol.GCTimingRewardChangeNft ntf = (protocol.GCTimingRewardChangeNft)obj;
        if (ntf.infos == null)
        {
            return;
        }
        foreach (data.PBSingleTimingRewardInfo info in ntf.infos.infos)
        {
            HeroData.Instance.SetRoleTimingReward((data.ETimingRewardType)(int)info.type, info);
        }
        if (AdventurePanel.Instance != null)
        {
            AdventurePanel.Instance.RefreshSpec();
        }
    }

    /// <summary>
    /// The anecdotes page follows the stored consecrate state every frame.
    /// </summary>
    private void _ProccessGCSignInAck(object obj)
    {
        protocol.GCSignInAck ack = (protocol.GCSignInAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        HeroData.Instance.SetConsecrateInfo(ack.consecrate);
        if (ack.loot_reward != null)
        {
            GameSceneController.Instance.CheckLootRewardContantNewItem(ack.loot_reward);
        }
    }

    private void _ProccessGCOnlineRewardAck(object obj)
    {
        protocol.GCOnlineRewardAck ack = (protocol.GCOnlineRewardAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        HeroData.Instance.SetConsecrateInfo(ack.consecrate);
        WuLinAnecdotesBase page = GetNowAdventurePage<WuLinAnecdotesBase>();
        if (page != null)
        {
            page.OnRecvOnlineReward();
        }
        if (ack.loot_reward != null)
        {
            GameSceneController.Instance.ShowRewards(ack.loot_reward);
        }
    }
    #endregion

    #region npc shop
    /// <summary>
    /// A travelling shop appeared: it counts as open in the adventures again, the store page asks
    /// for it, and a fight that met it announces it when it ends.
    /// </summary>
    private void _ProcessGCAppearNpcShopNtf(object obj)
    {
        protocol.GCAppearNpcShopNtf ntf = (protocol.GCAppearNpcShopNtf)obj;
        AdventureDataManager.Instance.hasOpenMysteriousStorePanel = false;
        if (!AdventureDataManager.Instance.appearNpcShopTypes.Contains(ntf.type))
        {
            AdventureDataManager.Instance.appearNpcShopTypes.Add(ntf.type);
        }
        if (FightController.Instance.IsFighting)
        {
            FightController.Instance.MeetMysteriousStore(ntf);
        }
    }

    private void _ProcessGCNpcShopInfoAck(object obj)
    {
        protocol.GCNpcShopInfoAck ack = (protocol.GCNpcShopInfoAck)obj;
        if (MysteriousStoreBase.Instance != null)
        {
            MysteriousStoreBase.Instance.OnRecvNpcShopInfo(ack);
        }
        if (MysteriousStore.Instance != null)
        {
            MysteriousStore.Instance.OnRecvNpcShopInfo(ack.type, ack.info);
        }
    }

    private void _ProcessGCRefreshNpcShopAck(object obj)
    {
        protocol.GCRefreshNpcShopAck ack = (protocol.GCRefreshNpcShopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (MysteriousStore.Instance != null)
        {
            MysteriousStore.Instance.OnRecvNpcShopInfo(ack.type, ack.info);
        }
    }

    private void _ProcessGCBuyNpcShopAck(object obj)
    {
        protocol.GCBuyNpcShopAck ack = (protocol.GCBuyNpcShopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (MysteriousStore.Instance != null)
        {
            MysteriousStore.Instance.OnRecvBuyNpcShopAck();
        }
        if (ack.loot != null)
        {
            GameSceneController.Instance.ShowRewards(ack.loot);
        }
    }
    #endregion

    #region other players
    /// <summary>
    /// Goes to the players' cache, which answers everyone waiting for this role.
    /// </summary>
    private void _ProccessGCGetRoleBaseInfoAck(object obj)
    {
        protocol.GCGetRoleBaseInfoAck ack = (protocol.GCGetRoleBaseInfoAck)obj;
        if (ack.role_base == null)
        {
            return;
        }
        PlayerBaseInfo info = new PlayerBaseInfo();
        info.baseInfo = ack.role_base;
        info.hero = new WrapPBHero(new data.PBHero() { id = ack.role_base.role_id, type = 1 });
        info.lastTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        LocalCacheInfoController.Instance.OnRecvPlayerBaseInfo(info);
    }

    /// <summary>
    /// The role's properties and formation make a player of their own (never HeroData), which
    /// goes to the players' cache.
    /// </summary>
    private void _ProccessGCGetRoleInfoAck(object obj)
    {
        protocol.GCGetRoleInfoAck ack = (protocol.GCGetRoleInfoAck)obj;
        PlayerInfoBase player = new PlayerInfoBase();
        for (int i = 0; i < ack.props.Count; i++)
        {
            player.ChangeRoleIntVarsInRolePropertiesTransfer((data.ERoleIntVars)ack.props[i].id, ack.props[i].val);
        }
        for (int i = 0; i < ack.str_vars.Count; i++)
        {
            player.ChangeRoleStringVarsInRolePropertiesTransfer((data.ERoleStringVars)ack.str_vars[i].id, ack.str_vars[i].val);
        }
        // The cache keys the player by this property.
        player.ChangeRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId, ack.role_id);
        if (ack.formation != null)
        {
            player.SetFormation(ack.formation);
        }

        PlayerAllInfo info = new PlayerAllInfo();
        info.allInfo = player;
        info.lastTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        LocalCacheInfoController.Instance.OnRecvPlayerAllInfo(info);
    }
    #endregion

    #region game settings
    private void _ProccessGCSetGameSettingAck(object obj)
    {
        protocol.GCSetGameSettingAck ack = (protocol.GCSetGameSettingAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
    }

    private void _ProccessGCGameSettingChangeNtf(object obj)
    {
        protocol.GCGameSettingChangeNtf ntf = (protocol.GCGameSettingChangeNtf)obj;
        data.PBGameSetting setting = new data.PBGameSetting();
        setting.id = ntf.id;
        setting.int_val = ntf.int_val;
        setting.str_val = ntf.str_val;
        HeroData.Instance.GameSettingChangeValue(setting);
    }

    private void _ProccessGCDelGameSettingAck(object obj)
    {
        protocol.GCDelGameSettingAck ack = (protocol.GCDelGameSettingAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
    }

    private void _ProccessGCDelGameSettingNtf(object obj)
    {
        protocol.GCDelGameSettingNtf ntf = (protocol.GCDelGameSettingNtf)obj;
        HeroData.Instance.GameSettingDelete(ntf.id);
    }
    #endregion
}
