/*
 * Loads the player's role from the server and keeps it current. The full role-data acknowledgement
 * clears HeroData and fills it from each section the server sent. It then sends follow-up
 * requests, schedules local notifications, reports account details to analytics and, on the first
 * pass only, shows the main menu and either the hero camera or the first-entry help flow. Later
 * notifications change role variables, equipment, skills and warrior cards in HeroData's bags and
 * warriors, then refresh whichever panels are open. The isInited field and nowState are shared:
 * role data moves nowState to GotRoleData, while a time sync only moves it forward from Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using data;
using protocol;

public partial class GSNetManager : INetManager
{
	/// <summary>
	/// False until the first role-data acknowledgement finishes. While false, that handler cancels
	/// and reschedules local pushes and shows the main menu and entry flow. A later role-data
	/// acknowledgement reloads the data but skips those one-time steps, because isInited is only
	/// set to true as the last step of that handler.
	/// </summary>
	private bool isInited;

	/// <summary>
	/// Casts obj to GCLoadRoleDataAck. Each optional role section is applied only when it is
	/// non-null, so a section missing from the acknowledgement leaves HeroData as ClearHeroData
	/// left it. The requests after the data sections are sent on every call, not only the first.
	/// </summary>
	private void _ProccessGCLoadRoleDataAck(object obj)
	{
        // The state change and these requests come before the role null check, so they still go
        // out when the acknowledgement carries no role.
        nowState = GSState.GSState_GotRoleData;
        SendData(typeof(CGCheckCurrentGmMakingUpGiftReq).FullName, new CGCheckCurrentGmMakingUpGiftReq(), false);
        SendData(typeof(CGGetDateGiftInfoReq).FullName, new CGGetDateGiftInfoReq(), false);

        //发送显示图标（首充）
        SendCGSysIconShowReq(data.ESysIconType.ESIT_FirstRecharge);
        
		GCLoadRoleDataAck ack = (GCLoadRoleDataAck)obj;

		// Returning here happens before ClearHeroData, so a null role keeps the previous hero
		// data. isInited also stays unchanged, so the one-time steps still run on the next
		// acknowledgement.
		if (ack.role == null)
		{
			return;
		}

		// Everything held for the hero and for adventures is dropped before any section is
		// applied. As a result, this message replaces the data rather than merging into it.
		HeroData.ClearHeroData();
        AdventureDataManager.ClearInstance();
		if (ack.role.bags != null)
		{
            HeroData.Instance.SetBags(ack.role.bags);
			for (int j = 0; j < ack.role.bags.cards.Count; ++j)
			{
                PBBaseWarrior bw = ack.role.bags.cards[j].base_warrior;
				if (bw.skill_slots != null)
				{
					for (int i = 0; i < bw.skill_slots.slots.Count; ++i)
					{
                        if(bw.skill_slots.slots[i].is_gift)
                        {
                        }
					}
				}

			}
		}
		if (ack.role.formation_positions != null)
		{
            // Only the formation positions sent in this acknowledgement are applied; no formation
            // is built from the cards in the bags here.
            HeroData.Instance.SetFormation(ack.role.formation_positions);
        }
        
		if (ack.role.properties != null)
		{
			//角色属性列表
            HeroData.Instance.SetAllPropersTransfer(ack.role.properties);
		}

        if (ack.role.expert_advices != null)
        {
            foreach (data.PBExpertAdvice pb in ack.role.expert_advices.advices)
            {
                ExpertAdviceData maintip = new ExpertAdviceData(pb.type,pb.left_time,pb.id);
            }
        }

        //玩家副本信息
        if (ack.role.instances != null)
        {
            // Once instances is non-null, the normal, hard and hero sub-messages are each read
            // directly with no null checks. Each supplies its current instance object id and its
            // daily reset timestamp.
            HeroData.Instance.CurrentDungeonId = ack.role.instances.normal_instance.current_instance_object_id;
            HeroData.Instance.CurrentHardDungeonId = ack.role.instances.hard_instance.current_instance_object_id;
            HeroData.Instance.CurrentHeroDungeonId = ack.role.instances.hero_instance.current_instance_object_id;

            HeroData.Instance.NormalInstanceResetTimeStamp = ack.role.instances.normal_instance.daily_instance_reset_timestamp;
            HeroData.Instance.HardInstanceResetTimeStamp = ack.role.instances.hard_instance.daily_instance_reset_timestamp;
            HeroData.Instance.heroInstanceResetTimeStamp = ack.role.instances.hero_instance.daily_instance_reset_timestamp;

            // Kill times from all three instance kinds go through the same SetMonsterKillTimes
            // call, keyed by monster id, in the order normal, hard, hero.
            foreach (PBInstanceMonster i in ack.role.instances.normal_instance.monsters)
            {
                HeroData.Instance.SetMonsterKillTimes(i.id, i.kill_times);
            }
            foreach (PBInstanceMonster i in ack.role.instances.hard_instance.monsters)
            {
                HeroData.Instance.SetMonsterKillTimes(i.id, i.kill_times);
            }
            foreach (PBInstanceMonster i in ack.role.instances.hero_instance.monsters)
            {
                HeroData.Instance.SetMonsterKillTimes(i.id, i.kill_times);
            }
            
            // Star ratings from the three kinds share SetMonsterStar in the same order, keyed by
            // id.
            foreach (PBInstanceStarInfo i in ack.role.instances.normal_instance.star_infos)
            {
                HeroData.Instance.SetMonsterStar(i.id, i.star);
            }
            foreach (PBInstanceStarInfo i in ack.role.instances.hard_instance.star_infos)
            {
                HeroData.Instance.SetMonsterStar(i.id, i.star);
            }
            foreach (PBInstanceStarInfo i in ack.role.instances.hero_instance.star_infos)
            {
                HeroData.Instance.SetMonsterStar(i.id, i.star);
            }

            // Every rewarded gift id is recorded through AddNewBoxDungeonId. The order here is
            // normal, hero, then hard.
            foreach (uint i in ack.role.instances.normal_instance.rewarded_gift)
            {
                HeroData.Instance.AddNewBoxDungeonId(i);
            }
            foreach (uint i in ack.role.instances.hero_instance.rewarded_gift)
            {
                HeroData.Instance.AddNewBoxDungeonId(i);
            }
            foreach (uint i in ack.role.instances.hard_instance.rewarded_gift)
            {
                HeroData.Instance.AddNewBoxDungeonId(i);
            }

            // Each entry passes its extra kill count together with how many times it was bought.
            foreach (PBInstanceMonsterAdditionKillTimes i in ack.role.instances.normal_instance.monster_additional_counts)
            {
                HeroData.Instance.SetMonsterAddKillTimesInfo(i.id, i.additional_kill_times, i.buy_times);
            }
            foreach (PBInstanceMonsterAdditionKillTimes i in ack.role.instances.hard_instance.monster_additional_counts)
            {
                HeroData.Instance.SetMonsterAddKillTimesInfo(i.id, i.additional_kill_times, i.buy_times);
            }
            foreach (PBInstanceMonsterAdditionKillTimes i in ack.role.instances.hero_instance.monster_additional_counts)
            {
                HeroData.Instance.SetMonsterAddKillTimesInfo(i.id, i.additional_kill_times, i.buy_times);
            }
        }

        if (ack.role.consecrate != null)
        {
            HeroData.Instance.SetConsecrateInfo(ack.role.consecrate);
        }

        //游戏设置        
        if (ack.role.game_setting != null)
        {
            // HelpManager only reads its stored module and step, and the help flag is only turned
            // on, when the acknowledgement has game settings and a HelpManager instance exists.
            // The settings are loaded into HeroData first, ahead of those calls.
            HeroData.Instance.GameSettingInitWithData(ack.role.game_setting);
            if (HelpManager.Instance() != null)
            {
                HelpManager.Instance().DeleteHelpModuleWithClientSaveData();
                HelpManager.Instance().SetStoredModuleAndStep();
                HelpManager.OPEN_HELP = true;
            }
        }

        //好友列表
        if (ack.role.friends != null)
        {
            // Respects, fans and enemies are taken from the same friends section and set as three
            // separate lists.
            HeroData.Instance.SetRespects(ack.role.friends.respects);
            HeroData.Instance.SetFans(ack.role.friends.fans);
            HeroData.Instance.SetEnemys(ack.role.friends.enemies);
        }
        
        //已经购买的限购礼包
        if (ack.role.have_buy_gift_ids != null)
        {
            HeroData.Instance.SetBoughtGiftIDs(ack.role.have_buy_gift_ids);
        }
        
        //每日任务
        if (ack.role.dailytarget_infos != null)
        {
            HeroData.Instance.SetDailyTargetInfos(ack.role.dailytarget_infos);
        }

        //招募信息
        if(ack.role.inn_infos != null)
        {
            HeroData.Instance.SetSummonInfos(ack.role.inn_infos);
        }

        if (ack.role.rob_infos != null)
        {
            // Each rob info pair is passed as it stands: first as the key and second as the
            // timestamp.
            for (int i = 0; i < ack.role.rob_infos.infos.Count; ++i)
            {
                HeroData.Instance.SetRobTimeStamp(ack.role.rob_infos.infos[i].first, ack.role.rob_infos.infos[i].second);
            }
        }
        // The numeric type of each timing reward is cast through int to ETimingRewardType, and the
        // whole entry is stored under that type.
        foreach (PBSingleTimingRewardInfo psinfo in ack.role.timing_reward_info.infos)
        {
            HeroData.Instance.SetRoleTimingReward((ETimingRewardType)(int)psinfo.type, psinfo);
        }
        if (ack.role.blood_fight_buff_infos != null)
        {
            // Buffs are reset before the initial buff and then each listed buff are applied. The
            // buff list therefore starts from the reset state rather than adding to buffs from an
            // earlier load.
            HeroData.Instance.ResetPropBuffs();
            HeroData.Instance.SetBloodFightInitBuff(ack.role.blood_fight_buff_infos.init_buff_prop_id, ack.role.blood_fight_buff_infos.init_buff_value);
            for (int i = 0; i < ack.role.blood_fight_buff_infos.buffs.Count; ++i)
            {
                HeroData.Instance.SetBloodFightBuff(ack.role.blood_fight_buff_infos.buffs[i]);
            }
        }
        if (ack.role.blood_fight_reward != null)
        {
            HeroData.Instance.SetBloodFightReward(ack.role.blood_fight_reward.loot_rewards);
        }

        if (ack.role.fake_random_infos != null)
        {
            HeroData.Instance.SetFakeRandomInfos(ack.role.fake_random_infos);
        }
        

        // The stored push flag is a numeric string. Only the value 1 causes the stored device
        // token to be sent. int.Parse throws on any non-numeric stored value other than an empty
        // string.
        string deviceTokenCanPush = StoredData.Instance().GetValueByKey(Consts.Store_CanPush);
        //如果是打开能接收推送的设备，则要发送注册推送的信息
        if (!string.IsNullOrEmpty(deviceTokenCanPush) && int.Parse(deviceTokenCanPush) == 1)
        {
            string deviceTokenRemoteData = StoredData.Instance().GetValueByKey(Consts.Store_DeviceToken);
            SendCGDeviceTokenChangeReq(deviceTokenRemoteData);
        }

        //发送本地推送
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Local pushes are scheduled only on the iPhone player platform and only on the first
            // pass. Every pending local push is cancelled first, and every push below is then
            // launched again.
            if (!isInited)
            {
                NativeInterface.CancelAllLocalPush_Wrapper();

                // offlineTag is reused for both the offline reminders and the configured pushes.
                // Each tag is built by GetTruePushTag from a base tag and a day count, so each day
                // gets its own notification.
                int offlineTag = 0;
                for (int i = 0; i < Consts.PUSH_SUBTAG_OFFLINE_DAYS.Length; i++)
                {
                    offlineTag = Consts.GetTruePushTag(Consts.PUSH_TAG_OFFLINE, Consts.PUSH_SUBTAG_OFFLINE_DAYS[i]);
                    // Each offline reminder fires at 20:00, a set number of days ahead. The same
                    // day count is passed to the localized text as its argument.
                    NativeInterface.LaunchLocalPush_Wrapper(offlineTag, (int)Utility.GetNextDaysTime(Consts.PUSH_SUBTAG_OFFLINE_DAYS[i], 20, 0), LanguageManager.Instance.GetTextByIdWithArgs("push.alert.offline", Consts.PUSH_SUBTAG_OFFLINE_DAYS[i]));
                }

                // The weekday comes from server time converted to a UTC DateTime, not from the
                // device clock. Weekly pushes count their offset from this weekday.
                System.DateTime now = Utility.GetDateTimeOfUTC(LocalServerTimeManager.Instance.GetNowTime());
                int weekDay = Utility.GetWeekDay(now.Year, now.Month, now.Day);

                List<LocalPushBase> localList = ConfigInstance.Instance().GetAllLocalPush();
                for (int i = 0; i < localList.Count; i++)
                {
                    LocalPushBase lpb = localList[i];
                    // A configured push applies only once the hero level reaches its lvLimit. It
                    // is then planned pushTimes times, one per value of j.
                    if (lpb.lvLimit <= HeroData.Instance.HeroLevel)
                    {
                        for (int j = 0; j < lpb.pushTimes; j++)
                        {
                            int day = 0;
                            // With week 0, the offset is j*(interval+1). For example, interval 2
                            // and pushTimes 3 give days 0, 3 and 6. Otherwise the first day comes
                            // from WeekInterval(week, weekDay) and each later one adds interval.
                            // For example, if WeekInterval gives 2 and interval is 7, the days are
                            // 2, 9 and 16.
                            if (lpb.week == 0)
                            {
                                day = j + lpb.interval * j;
                            }
                            else
                            {
                                day = Utility.WeekInterval(lpb.week, weekDay) + lpb.interval * j;
                            }
                            offlineTag = Consts.GetTruePushTag(lpb.id, day);
                            // Only entries whose state is 1 are launched. For other entries the
                            // tag is computed but nothing is scheduled.
                            if (lpb.state == 1)
                            {
                                NativeInterface.LaunchLocalPush_Wrapper(offlineTag, (int)Utility.GetNextDaysTime(day, lpb.m_hour, lpb.m_minute), LanguageManager.Instance.GetTextById(lpb.stringId));
                            }
                        }
                    }
                }
            }
        }

        //数据统计,区分安卓
        if (Consts.CLIENTTYPE != EClientType.ClientType_YingYongHui_Android)
        {
            //初始化累计用户统计
			TalkingDataManager.Instance.Init();

			//设置账户交易信息
			TalkingDataManager.Instance.SetAccount("" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId));


			// Name, server, gender, account type and level are set only when the analytics manager
			// holds an Account object after SetAccount.
			if (TalkingDataManager.Instance.Account != null)
			{
				string name = Utility.GetStringFromUnicode(HeroData.Instance.HeroName);
				TalkingDataManager.Instance.Account.SetAccountName(name);
				TalkingDataManager.Instance.Account.SetGameServer("" + ServerManager.Instance().NowServerInfo.serverID);

				//获取操作员sex，男或女或未知， 需要UI中的属性
				uint gender = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Gender);
				// A gender property of 1 maps to male and 0 to female; any other value is reported
				// as unknown.
				if (gender == 1)
				{
					TalkingDataManager.Instance.Account.SetGender(Gender.MALE);
				}
				else if (gender == 0)
				{
					TalkingDataManager.Instance.Account.SetGender(Gender.FEMALE);
				}
				else
				{
					TalkingDataManager.Instance.Account.SetGender(Gender.UNKNOW);
				}

				//是用个性化的通道
				uint platform = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
				// The stored platform type is parsed with uint.Parse, which throws if the value is
				// missing or not numeric. Platforms not listed in this switch leave the account
				// type unset.
				switch (platform)
				{
					case (uint)EPlatformType.PT_91:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.ND91);
						break;
					case (uint)EPlatformType.PT_PPS:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.TYPE7);
						break;
					case (uint)EPlatformType.PT_360:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.TYPE3);
						break;
					case (uint)EPlatformType.PT_Baidu:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.TYPE4);
						break;
					case (uint)EPlatformType.PT_UC:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.TYPE5);
						break;
					case (uint)EPlatformType.PT_WanDouJia:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.TYPE1);
						break;
					case (uint)EPlatformType.PT_XunLei:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.TYPE6);
						break;
					case (uint)EPlatformType.PT_Sina:
						TalkingDataManager.Instance.Account.SetAccountType(AccountType.TYPE2);
						break;
				}

				//获取角色的数值类型等级
				uint value = HeroData.Instance.HeroLevel;
				TalkingDataManager.Instance.Account.SetLevel((int)value);
			}
        }

        // On the first pass, a nonzero LoginInfo role variable goes straight to the hero camera.
        // When it is zero, the first-entry path runs instead: it redeems any saved invite code,
        // resets the reminder settings and offers the first-enter help module.
        if (!isInited)
        {
            //进入主界面
            GameSceneController.Instance.ShowMainMenu();
            uint isFirstEnterGameFlag = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_LoginInfo);

            //进入摄像机
            if (isFirstEnterGameFlag != 0)
            {
                ShowHeroCamera();
            }
            else
            {
                // The invite code saved in PlayerPrefs is sent as a CD-key request and then
                // overwritten with an empty string. This way it is sent only once.
                string code = PlayerPrefs.GetString("InviteCode", string.Empty);
                if (code != string.Empty)
                {
                    CGGetCdKeyGiftReq ask = new CGGetCdKeyGiftReq();
                    ask.cd_key = code;
                    ask.cd_type = 4;
                    Instance.SendData(typeof(CGGetCdKeyGiftReq).FullName, ask, false);
                    PlayerPrefs.SetString("InviteCode", string.Empty);
                }
                SystemConfigSave.Instance().ResetRemindConfig();
                HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
                cond.condType = HelpModuleTriggerConditionType.Cond_FirstEnterGame;
                // If the first-enter help module starts, the hero camera is not shown and a native
                // event is logged instead. If it does not start, the camera is shown now.
                if (!HelpManager.Instance().OnModuleTrigger(cond))//触发是否开启新手引导
                {
                    ShowHeroCamera();
                }
                else
                    NativeInterface.UMengEvent_Wrapper("event_first_help");
            }
        }

        OrderManager.Instance();
        SendCGGetStoreConfigReq();
		
		SendCGPeekMailGiftReq();
		SendCGLoadOfflineMessageReq();
        SendCGSlaveDataReq();


       //30日登录请求配置文件
        SendCGThirtyDaySignInCfgReq();
        SendCGThirtyDaySignInInfoReq();
        SendData(typeof(CGGetInviteReq).FullName, new CGGetInviteReq(), false);
        MainMenu.Instance.CheckMail();
        if (Consts.CLIENTTYPE == data.EClientType.ClientType_UC_IOS)
        {
            UCInit.Instance().UCSubmitGameExtendData();
        }
		
        //新角色创建成功后上报主角信息 
        if (Consts.CLIENTTYPE == data.EClientType.ClientType_Amazon_Android || Consts.CLIENTTYPE == EClientType.ClientType_Huizi_Android)
        {
			//Do nothing
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_YingYongHui_Android)
        {
            // For this client type, report 1 is always sent. Report 3 is sent only when the role
            // id saved at role creation matches this role. The saved key is then deleted, so
            // report 3 happens once per created role; the default of -1 never matches.
            NativeInterface.ReportRoleInfoWithYmAndroid_Wrapper(1);

            int important = PlayerPrefs.GetInt(Consts.CreateNowRoleId, -1);
            if (important == (int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
            {
                NativeInterface.ReportRoleInfoWithYmAndroid_Wrapper(3);
                PlayerPrefs.DeleteKey(Consts.CreateNowRoleId);
            }
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_OPPO_Andriod)
        {
            NativeInterface.ReportRoleInfoWithOPPOAndroid_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_MeiZu_Android)
        {
            NativeInterface.SubmitRoleInfoWithMeiZuAndroid_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_37_Android)
        {
            NativeInterface.SubmitRoleInfoWith37Android_Wrapper();
        }

        // Setting isInited last means every earlier check in this call, both the push scheduling
        // and the first-entry display, still sees false on the first pass.
        GameSceneController.Instance.SetPrimiEquipNumAndSkillNum();
        isInited = true;
    }

    /// <summary>
    /// Shows the hidden scene objects now, and after 0.1 seconds runs InitForFirstEnter through
    /// Invoke by its string name. Renaming that method would break this call without a compile
    /// error.
    /// </summary>
    public void ShowHeroCamera()
    {
        GameSceneController.Instance.ShowHiddenObjs();

        Invoke("InitForFirstEnter", 0.1f);
    }

    private void InitForFirstEnter()
    {
        // Login panels are requested before the map starts its setup.
        ShowLoginPanels();
        MapController.Instance.StartInitMap();

    }

    void ShowLoginPanels()
    {
        // At hero level 1, or while HelpManager reports a broken help module, no notice or raffle
        // panel opens.
        if (HeroData.Instance.HeroLevel == 1 || HelpManager.Instance().HasBrokenHelp())
            return;

        ShowLoginNoticePanel();
        ShowLoginRaffle();

    }

    void ShowLoginRaffle()
    {
        // Picks the config entry at index min(days - 1, count - 1). For example, with 5 entries
        // and 3 successive days the loop stops at index 2, and with 10 days at index 4. With 0
        // days no index matches, so the grant is 0 and nothing opens.
        int nLevel = (int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SuccessiveDays);
        int nTodayRaffle = (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransfer(ERoleDailyVars.RV_DAILY_LoginRaffleNums).m_Val;
        int nGainCount = 0;
        ArrayList cfg = ConfigInstance.Instance().SCGetConstantArrayById(1801);//登录送转盘次数
        for (int i = cfg.Count - 1; i >= 0; --i)
        {
            if (nLevel - 1 >= i)
            {
                nGainCount = int.Parse(cfg[i].ToString());
                break;
            }
        }

        // The raffle panel opens only when the day's grant exceeds the raffles already used today
        // and no raffle panel exists yet.
        if (nGainCount > nTodayRaffle && LoginRafflePanel.Instance == null)
        {
            GameObject go = Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_027ChouJiang)) as GameObject;
            GameSceneController.Instance.ShowGO(
                (int)GameSceneController.GameObjectLayer.NormalMain,
                (int)GameSceneController.GameObjectRendererLayer.MainTop,
                go
            );
        }
    }
    void ShowLoginNoticePanel()
    {
        // The login notice is created and shown with no checks whenever ShowLoginPanels gets past
        // its guard.
        GameObject LoginNotice = Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_065DengLuGongGao)) as GameObject;
        GameSceneController.Instance.ShowGO(
            (int)GameSceneController.GameObjectLayer.NormalMain,
            (int)GameSceneController.GameObjectRendererLayer.MainTop,
            LoginNotice
        );
    }

    //服务器通知属性变化
    private void _ProccessGCSyncPropNtf(object obj)
    {
        // Casts obj to GCSyncPropNtf and applies six families of role variables in turn, each to
        // its own store in HeroData. Only some integer variables trigger their own refresh. Every
        // open panel is refreshed once after all families are applied.
        GCSyncPropNtf ack = (GCSyncPropNtf)obj;
        for (int i = 0; i < ack.props.int_vars.Count; ++i)
        {
            PBIntRoleVar _var = ack.props.int_vars[i];
            HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer((ERoleIntVars)_var.id, _var.val);

            // A new exchange progress id restarts an open exchange panel, and a new recharge total
            // updates the map hero's VIP level.
            if ((ERoleIntVars)_var.id == ERoleIntVars.RV_INT_ExchangeProgressId)
            {
                if (BlackMarketeerSubExchange.Instance != null)
                {
                    BlackMarketeerSubExchange.Instance.Init();
                }
            }
            else if ((ERoleIntVars)_var.id == ERoleIntVars.RV_INT_TotalRecharge)
            {
                MapController.Instance.NowMapHero.OnRecvVipLvIsChanged();
            }
            // This check is separate from the else-if chain above, so a soul stone change is
            // handled whatever the other branches matched.
            if ((ERoleIntVars)_var.id == ERoleIntVars.RV_INT_SoulStone && WarriorSubShengXing.Instance != null)
            {
                WarriorSubShengXing.Instance.RefreshConsum();
            }
        }

        for (int i = 0; i < ack.props.str_vars.Count; ++i)
        {
            PBStringRoleVar _var = ack.props.str_vars[i];
            HeroData.Instance.ChangeRoleStringVarsInRolePropertiesTransfer((ERoleStringVars)_var.id, _var.val);
        }

        for (int i = 0; i < ack.props.daily_vars.Count; ++i)
        {
            PBDailyRoleVar _var = ack.props.daily_vars[i];
            // Each daily variable is copied into a new DailyRoleVar with its value and last reset
            // timestamp before being stored.
            PlayerInfoBase.RolePropertiesTransfer.DailyRoleVar th = new PlayerInfoBase.RolePropertiesTransfer.DailyRoleVar();
            th.m_Val = _var.val;
            th.m_LastResetTimestamp = _var.last_reset_timestamp;
            HeroData.Instance.ChangeDailyRoleVarInRolePropertiesTransfer((ERoleDailyVars)_var.id, th);
        }

        for (int i = 0; i < ack.props.daily_timing_recover_vars.Count; ++i)
        {
            PBDailyTimingRecoverVar _var = ack.props.daily_timing_recover_vars[i];
            HeroData.Instance.SetDailyTimingRecoverVar((ERoleDailyTimingRecoverVars)_var.id, _var);
        }

        for (int i = 0; i < ack.props.limited_int_vars.Count; ++i)
        {
            PBLimitedIntRoleVar _var = ack.props.limited_int_vars[i];
            // Limited variables carry both a limit and a value; timed variables below carry a
            // current value, a maximum and the last recovery timestamp.
            PlayerInfoBase.RolePropertiesTransfer.LimitIntRoleVar temp = new PlayerInfoBase.RolePropertiesTransfer.LimitIntRoleVar();
            temp.m_Limit = _var.limit;
            temp.m_Val = _var.val;
            HeroData.Instance.ChangeLimitIntRoleVarInRolePropertiesTransfer((ERoleLimitedIntVars)_var.id, temp);
        }

        for (int i = 0; i < ack.props.timed_vars.Count; ++i)
        {
            PBTimedRoleVar _var = ack.props.timed_vars[i];
            PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar t = new PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar();
            t.m_Current = _var.current_val;
            t.m_LastRecoverTimestamp = _var.last_recover_timestamp;
            t.m_Max = _var.max_val;
            HeroData.Instance.ChangeTimedRoleVarInRolePropertiesTransfer((ERoleTimedRecoverVars)_var.id, t);
        }
        // Refreshing once here, after every family is applied, means panels read the full update
        // rather than a partial one.
        IPanelBase.RefreshAll();
    }

    //亲密度升级通知
    private void _ProccessGCFriendLevelNtf(object obj)
    {
    }
    
    //服务器时间调转请求
    private void _ProccessGCSyncTimeAck(object obj)
    {
        GCSyncTimeAck ack = (GCSyncTimeAck)obj;

        // The server time delta is always updated, whatever the current state.
        LocalServerTimeManager.Instance.RefrushDelta(ack);

        // The state only advances from Start. A later time sync never moves a state such as
        // GotRoleData backward.
        if(nowState == GSState.GSState_Start)
        {
            nowState = GSState.GSState_SyncTime;
        }
    }
	
	
	/// <summary>
	/// Casts obj to GCBagsAddEquipNtf. The equipment is added to the equip bag before its item and
	/// template are looked up. If either lookup fails, the help trigger is skipped but the
	/// equipment stays in the bag.
	/// </summary>
	private void _ProccessGCBagsAddEquipNtf(object obj)
	{
		GCBagsAddEquipNtf ack = (GCBagsAddEquipNtf)obj;
        // The new-item indicator on the main menu is refreshed only when no equip-check bag view
        // is present.
        if(BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck)==null)
        {
            MainMenu.Instance.RefreshNewInfo();
        }
		WrapEquip equip = new WrapEquip(HeroData.Instance);
		equip.equip = ack.equip;
		HeroData.Instance.GetBagByType(EBagType.BagType_Equips).Add(equip);

        //装备品阶收录
        ItemBase item = ConfigInstance.Instance().GetItem(equip.equip.template_id);
        if (item == null)
            return;
        // The equip template is found in two steps: the item for the template_id, then that item's
        // SublistID in the equip config. The template's equipType becomes the help condition
        // value.
        EquipTemplate equipTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
        if (equipTemp == null)
            return;

        if (HelpManager.Instance() != null)
        {
            HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
            cond.condType = HelpModuleTriggerConditionType.Cond_FirstGotEquip;
            cond.condValue = equipTemp.equipType;
            HelpManager.Instance().OnModuleTrigger(cond); 
        }
	}
	
	private void _ProccessGCBagsDelEquipNtf(object obj)
	{
		GCBagsDelEquipNtf ack = (GCBagsDelEquipNtf)obj;
		// Removes the equipment from the bag by id only; no warrior slot is changed here.
		HeroData.Instance.GetBagByType(EBagType.BagType_Equips).DelateEquip(ack.id);
	}
	
	/// <summary>
	/// Every lookup, from item to template to warrior, happens before anything changes. If any one
	/// fails, the equipment is neither added to the bag nor installed.
	/// </summary>
	private void _ProccessGCEquipSlotsAddEquipNtf(object obj)
	{
		GCEquipSlotsAddEquipNtf ack = (GCEquipSlotsAddEquipNtf)obj;
        ItemBase item = ConfigInstance.Instance().GetItem(ack.equip.template_id);
        if (item == null)
            return;
        EquipTemplate equipTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
         if (equipTemp == null)
           return;
         WrapWarrior ww = HeroData.Instance.GetWarriorById(ack.warrior);
         if (ww == null)
             return;
        WrapEquip equip = new WrapEquip(HeroData.Instance);
        // cardId ties the bag entry to the warrior that now wears it, and the slot used is the one
        // for the template's equip type.
        equip.cardId = ack.warrior;
        equip.equip = ack.equip;

        HeroData.Instance.GetBagByType(EBagType.BagType_Equips).Add(equip);
        ww.warrior.InstallEquip((EEquipType)equipTemp.equipType, new WrapPBUniqueId(ack.equip.id));
	}
	
	
	private void _ProccessGCEquipSlotsDelEquipNtf(object obj)
	{
		GCEquipSlotsDelEquipNtf ack = (GCEquipSlotsDelEquipNtf)obj;
        // Each lookup must succeed, equip then template then warrior, before the equip is removed
        // from the warrior's slot of its type and from the bag.
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(ack.id));
        if (equip == null)
            return;
        ItemBase item = ConfigInstance.Instance().GetItem(equip.equip.template_id);
        if (item == null)
            return;
        EquipTemplate equipTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
         if (equipTemp == null)
           return;
         WrapWarrior ww = HeroData.Instance.GetWarriorById(ack.warrior);
         if (ww == null)
             return;

        ww.warrior.UnInstallEquip((EEquipType)equipTemp.equipType);
        HeroData.Instance.GetBagByType(EBagType.BagType_Equips).DelateEquip(ack.id);
	}
	
	private void _ProccessGCUpdateEquipNtf(object obj)
	{
		GCUpdateEquipNtf ack = (GCUpdateEquipNtf)obj;
        // Only the existing wrapper's protocol data is replaced, so its place in the bag and its
        // cardId stay the same.
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(ack.equip.id));
        if (equip == null)
        {
            Debug.LogError("Unknown equip, uniqueId.id: " + ack.equip.id.id);
            return;
        }
        //改变装备强化等级
        equip.equip = ack.equip;
	}

    void _ProccesGCSelltemAck(object obj)
    {
        GCSelltemAck ack = (GCSelltemAck)obj;
        // A nonzero error code shows the error. Otherwise a notice shows the coins gained, and the
        // item list refreshes only if the current bag view is the equip check.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
        else
        {
            GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("static.reward.coinget", ack.coin), 26);
            //获得金币提示
            if (BagManager.Instance.CurrentBagShowController!=null&&BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipCheck)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }
    }

    

    private void _ProccessGCBagsAddSkillNtf(object obj)
    {
        GCBagsAddSkillNtf ack = (GCBagsAddSkillNtf)obj;

        // As with equipment, the main menu indicator is refreshed only when no skill-check bag
        // view is present.
        if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.SkillCheck) == null)
        {
            MainMenu.Instance.RefreshNewInfo();
        }
        WrapSkill skill = new WrapSkill(HeroData.Instance);
        skill.skill = ack.skill;
        HeroData.Instance.GetBagByType(EBagType.BagType_Skills).Add(skill);

        if (HelpManager.Instance() != null)
        {
            HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
            cond.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            // The skill's template id is cast to EItemIdForHelp as the first condition value, with
            // 1 as the second.
            cond.condValue = (EItemIdForHelp)(int)skill.skill.template_id;
            cond.condValue_2 = 1;
            HelpManager.Instance().OnModuleTrigger(cond);
        }
    }

    private void _ProccessGCBagsDelSkillNtf(object obj)
    {
        GCBagsDelSkillNtf ack = (GCBagsDelSkillNtf)obj;
        HeroData.Instance.GetBagByType(EBagType.BagType_Skills).DelateSkill(ack.id);
        
    }

    private void _ProccessGCSkillSlotsAddSkillNtf(object obj)
    {
        GCSkillSlotsAddSkillNtf ack = (GCSkillSlotsAddSkillNtf)obj;
        // If the warrior is unknown, nothing changes. Otherwise the skill enters the bag tagged
        // with the warrior's id and is installed at the position the server sent.
        WrapWarrior warrior = HeroData.Instance.GetWarriorById(ack.warrior);
        if (warrior == null)
            return;
        WrapSkill skill = new WrapSkill(HeroData.Instance);
        skill.cardId = ack.warrior;
        skill.skill = ack.skill;
        HeroData.Instance.GetBagByType(EBagType.BagType_Skills).Add(skill);
        WrapPBUniqueId UniqueId = new WrapPBUniqueId(ack.skill.id);
        warrior.warrior.InstallSkill(ack.pos, UniqueId);


    }


    private void _ProccessGCSkillSlotsDelSkillNtf(object obj)
    {
        GCSkillSlotsDelSkillNtf ack = (GCSkillSlotsDelSkillNtf)obj;
        WrapWarrior warrior = HeroData.Instance.GetWarriorById(ack.warrior);
        if (warrior == null)
            return;
        // The break after removing the slot is needed: the loop walks the dictionary's Keys, and
        // changing the dictionary while enumerating it would throw on the next step. If no slot
        // holds this id, the skill stays in the bag.
        foreach (uint keypos in warrior.warrior.skillSlots.Keys)
        {
            WrapPBUniqueId tempId = new WrapPBUniqueId(ack.id);
            if (warrior.warrior.skillSlots[keypos].Equals(tempId))
            {
                warrior.warrior.skillSlots.Remove(keypos);
                HeroData.Instance.GetBagByType(EBagType.BagType_Skills).DelateSkill(ack.id);
                break;
            }
        }

    }

    private void _ProccessGCUpdateSkillNtf(object obj)
    {
        GCUpdateSkillNtf ack = (GCUpdateSkillNtf)obj;
        // Only the protocol data of the existing wrapper is replaced; its cardId and place in the
        // bag are kept.
        WrapSkill skill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(ack.skill.id));
        if (skill == null)
        {
            Debug.LogError("Unknown Skill, uniqueId.id: " + ack.skill.id.id);
            return;
        }
        skill.skill = ack.skill;
	}
    //卡牌更新动作开始
	private void _ProccessGCBagsAddCardWarriorNtf(object obj)
	{
        GCBagsAddCardWarriorNtf ack = (GCBagsAddCardWarriorNtf)obj;
        if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck) == null)
        {
            MainMenu.Instance.RefreshWarriorNewInfo();
        }
        //先把可能发型的改变放入货币变化，后续还有外观的改变放入其他
        HeroData.Instance.GetItemsFromWarrior(ack.card.base_warrior);
        WrapWarrior tmp = new WrapWarrior(HeroData.Instance);
        // The new card is marked as going to the bag, and its Warrior is built from the protocol
        // warrior before it is added.
        tmp.disposition = EWhereWarriorGo.EWWG_Bag;
        tmp.warrior = Warrior.CreateWarriorFromPBWarrior(ack.card.base_warrior, false);
        HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).Add(tmp);
	}

    private void _ProccessGCBagsDelCardWarriorNtf(object obj)
    {
        GCBagsDelCardWarriorNtf ack = (GCBagsDelCardWarriorNtf)obj;		
		
		// Items referencing the card are removed before the card itself, while it can still be
		// found.
		HeroData.Instance.DeleteAllItemOnWarrior(ack.id);
        HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).DeleteWarrior(ack.id);
        // The open bag lists the warriors again.
        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
    }

    private void _ProccessGCUpdateCardWarriorNtf(object obj)
    {
        GCUpdateCardWarriorNtf ack = (GCUpdateCardWarriorNtf)obj;   
        //先去除背包里原卡牌的引用装备,技能和好感度情缘经验中引用的道具
        HeroData.Instance.DeleteAllItemOnWarrior(ack.card.base_warrior.template_id);

        // Cards are found by template id here. The item cleanup above runs before this null check,
        // so even an unknown card's items are removed.
        WrapWarrior warrior = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(ack.card.base_warrior.template_id);
        if (warrior == null)
        {
            Debug.LogError("Unknown Card, id: " + ack.card.base_warrior.template_id);
            return;
        }
        //先把可能发型的改变放入货币变化，后续还有外观的改变放入其他
        HeroData.Instance.GetItemsFromWarrior(ack.card.base_warrior);
        // The Warrior object is rebuilt from the protocol data rather than patched in place, and
        // then the bag, hero price and formation total refresh if they are open.
        warrior.warrior = Warrior.CreateWarriorFromPBWarrior(ack.card.base_warrior, false);
        // The open bag lists the warriors again.
        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
        if (MainMenu.Instance!=null)
        {
            MainMenu.Instance.RefreshHeroPrice();
        }
        if (FormSubFormation.Instance != null)
        {
            FormSubFormation.Instance.RefreshTotalPrice();
        }
    }

    void _ProccessGCUpdateBaseWarriorIntPropNtf(object obj)
    {
        GCUpdateBaseWarriorIntPropNtf ack = (GCUpdateBaseWarriorIntPropNtf)obj;
        WrapWarrior warrior = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(ack.warrior);
        if (warrior == null)
        {
            Debug.LogError("Unknown Card, id: " + ack.warrior);
            return;
        }
        // Each pair gives a property id, which is cast to EWarriorIntProps, and its new value.
        for (int i = 0; i < ack.props.Count; ++i)
        {
            PBUIntPair _var = ack.props[i];
            warrior.warrior.UpdateIntProp((EWarriorIntProps)_var.first, _var.second);
        }
    }

    //玩家进阶返回
    private void _ProccessGCUpQualityAck(object obj)
    {
        GCUpQualityAck ack = (GCUpQualityAck)obj;
        // Failure shows the error and reports false to an open quality-up panel. Success reports
        // true and refreshes the warrior-check bag view if one exists.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            if (WarriorUpQualitypanel.Instance != null)
            {
                WarriorUpQualitypanel.Instance.OnRecvUpQualityResult(false);
                
            }
        }
        else 
        {
            if (WarriorUpQualitypanel.Instance != null)
            {
                WarriorUpQualitypanel.Instance.OnRecvUpQualityResult(true);                
            }
            if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck) != null)
            {
                BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck).RefreshItemShowInfo();
            }
        }
    }

}
