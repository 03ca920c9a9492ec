/*
 * Handles the game-server replies and notices for gamble raffles, recharge, activities, CD keys,
 * the slave and mine features, thirty-day sign-in, rank lists and invite rewards, and also reacts
 * to connection loss. Each handler casts the received object to its protocol type. When a reply
 * carries a non-zero err_code, the handler shows it through ErrorCodeController and stops.
 * Otherwise it stores data in shared singletons such as HeroData or ConfigInstance and forwards it
 * to whichever UI singleton is open. trySelfReconnect and manualReconnect decide whether a drop
 * reconnects silently or asks the player.
 */
using UnityEngine;
using data;

public partial class GSNetManager : INetManager
{
    #region 赌博
    void _ProcessGCGambleRaffleAck(object obj)
    {
        protocol.GCGambleRaffleAck ack = (protocol.GCGambleRaffleAck)obj;
		// The raffle info is only delivered when the lucky-draw panel exists; with no panel open
		// the reply is dropped.
		if(GambleLuckyDraw.Instance != null)
        {
            GambleLuckyDraw.Instance.OnRecvGambleRaffleInfo((protocol.GCGambleRaffleAck)obj);
        }
    }

    void _ProcessGCGambleRaffleGoAck(object obj)
    {
        protocol.GCGambleRaffleGoAck ack = (protocol.GCGambleRaffleGoAck)obj;
        if (ack.err_code != 0) {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if(GambleLuckyDraw.Instance != null)
        {
            GambleLuckyDraw.Instance.OnRecvGambleRaffleGoAck((protocol.GCGambleRaffleGoAck)obj);
        }
    }

    void _ProcessGCGambleRaffleRefreshAck(object obj)
    {
        protocol.GCGambleRaffleRefreshAck ack = (protocol.GCGambleRaffleRefreshAck)obj;
        // A rejected refresh clears both IsChanging and IsRefreshing, so the panel leaves those
        // states even though no new raffle data arrives.
        if (ack.err_code != 0) {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            if(GambleLuckyDraw.Instance != null)
            {
                GambleLuckyDraw.Instance.IsChanging = false;
            }
			if(GambleLuckyDraw.Instance != null)
			{
				GambleLuckyDraw.Instance.IsRefreshing = false;
			}
            return;
        }
        if(GambleLuckyDraw.Instance != null)
        {
            GambleLuckyDraw.Instance.OnRecvGambleRaffleRefreshAck((protocol.GCGambleRaffleRefreshAck)obj);
        }
    }

    void _ProcessGCWorldGambleRaffleInfoAck(object obj)
    {
        protocol.GCWorldGambleRaffleInfoAck ack = (protocol.GCWorldGambleRaffleInfoAck)obj;
        if (GambleLuckyDraw.Instance != null)
        {
            GambleLuckyDraw.Instance.OnRecvWorldGambleRaffleInfo((protocol.GCWorldGambleRaffleInfoAck)obj);
        }
    }

    void _ProcessGCPersonalGambleRaffleInfoNtf(object obj)
    {
        protocol.GCPersonalGambleRaffleInfoNtf ack = (protocol.GCPersonalGambleRaffleInfoNtf)obj;
    }
    #endregion

    #region buy russia things

    void _ProcessGCSynFakeRandomInfosNtf(object obj)
    {
        protocol.GCSynFakeRandomInfosNtf ack = (protocol.GCSynFakeRandomInfosNtf)obj;
        // The fake random infos are stored on HeroData when it has an instance; no UI is notified
        // here.
        if (HeroData.Instance != null)
        {
            HeroData.Instance.SetFakeRandomInfos(ack.fake_random_infos);
        }
    }
    #endregion

    #region recharge
    void _ProcessGCGetRechargeOptionListAck(object obj)
    {
        protocol.GCGetRechargeOptionListAck ack = (protocol.GCGetRechargeOptionListAck)obj;
        // The option list is saved in ConfigInstance before the controller check, so it is stored
        // even when no recharge UI is open.
        ConfigInstance.Instance().SetRechargeSettings(ack.recharge_option_list);
        if(RechargeController.Instance != null)
            RechargeController.Instance.OnRecvRechargeSettings(ack);
    }

    void _ProcessGCGetRechargeBillnoAck(object obj)
    {
        protocol.GCGetRechargeBillnoAck ack = (protocol.GCGetRechargeBillnoAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if(RechargeController.Instance != null)
            RechargeController.Instance.OnRecvGCRechargeBillnoAck(obj);
    }

    void _ProcessGCGetOtherBillStatusAck(object obj)
    {
        protocol.GCGetOtherBillStatusAck ack = (protocol.GCGetOtherBillStatusAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            // The bill number is logged with the error so the failing order can be traced.
            Debug.LogError("Status ack error, orderId: " + ack.billno);
            return;
        }
        if (OrderManager.Instance() != null)
        {
            Debug.Log("Recv Status billno is :" + ack.billno);
            // The order manager is told that the status reply for this bill number arrived.
            OrderManager.Instance().OnRecvStatusAck(ack.billno);
        }

    }

    void _ProccessGCGetRechargeResultAck(object obj)
    {
        protocol.GCGetRechargeResultAck ack = (protocol.GCGetRechargeResultAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            Debug.LogError("Status ack error, orderId: " + ack.billno);
            return;
        }
        if (OrderManager.Instance() != null)
        {
            // The order manager is notified before the gold notice, and independently of it.
            OrderManager.Instance().OnRecvOrderAck(ack.billno);
        }

        // A system notice only appears when gold is granted. The amount is formatted into the
        // localized "store.charge.gotGold" text; for example, gold 60 puts 60 into that text.
        if(ack.gold > 0)
        GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("store.charge.gotGold",ack.gold),
                                                (int)NoticeType.NT_SysNotice);
    }

    #endregion

    #region activity
    void _ProcessGCRunActivityAck(object obj)
    {
        protocol.GCRunActivityAck ack = (protocol.GCRunActivityAck)obj;
        // Both activity replies go only to the login notice panel, and only while it exists.
        if (LoginNoticePanel.Instance != null)
            LoginNoticePanel.Instance.OnRecvGCRunActivityAck(ack);
    }

    void _ProcessGCGetActivityInfoAck(object obj)
    {
        protocol.GCGetActivityInfoAck ack = (protocol.GCGetActivityInfoAck)obj;
        if (LoginNoticePanel.Instance != null)
            LoginNoticePanel.Instance.OnRecvGCGetActivityInfoAck(ack);
    }

    #endregion

    #region CDKey

    void _ProccessGCGetCdKeyGiftAck(object obj)
    {
        protocol.GCGetCdKeyGiftAck ack = (protocol.GCGetCdKeyGiftAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // The modal is told of success if it is open, but the rewards are shown either way.
        if (CD_KeyModal.Instance != null)
            CD_KeyModal.Instance.OnGetSuccess();

        GameSceneController.Instance.ShowRewards(ack.reward);
    }
    #endregion

    //抢矿相关
    #region 抢矿

    public void SendCGRefreshSlaverListReq()
    {
        // The request has no fields; SendData also blocks on this message name while the socket is
        // connected.
        protocol.CGRefreshSlaverListReq req = new protocol.CGRefreshSlaverListReq();
        SendData("protocol.CGRefreshSlaverListReq", req);
    }

    void _ProccessGCSlaveDataNtf(object obj)
    {
        protocol.GCSlaveDataNtf ack = (protocol.GCSlaveDataNtf)obj;
        // The slave data replaces the stored copy before any panel refreshes, so every open panel
        // below reads the new data; up to three panels can refresh for one notice.
        HeroData.Instance.mSlaveData = ack.data;
        if (SlaverPanel.Instance != null)//抢矿界面打开着
            SlaverPanel.Instance.InitPanel();
        if (SlaverMineList.Instance != null)//空闲矿奴列表界面打开
            SlaverMineList.Instance.OnRecvNewData();
        if (SlaverMyInfo.Instance != null)//我的矿奴
            SlaverMyInfo.Instance.RefreshInfo();
    }

    void _ProccessGCSlaveMsgNtf(object obj)
    {
        protocol.GCSlaveMsgNtf ack = (protocol.GCSlaveMsgNtf)obj;
        // Each message goes through HeroData.AddSlaverMsg even when the info panel is closed; only
        // an open panel refreshes its list.
        HeroData.Instance.AddSlaverMsg(ack.msg);
        if (SlaverMyInfo.Instance != null)//我的矿奴
            SlaverMyInfo.Instance.RefreshMsgList();
    }

    void _ProccessGCSlaveNewMsgNtf(object obj)
    {
        protocol.GCSlaveNewMsgNtf ack = (protocol.GCSlaveNewMsgNtf)obj;
    }

    void _ProccessGCGetSlaverAck(object obj)
    {
        protocol.GCGetSlaverAck ack = (protocol.GCGetSlaverAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (SlaverFreeList.Instance != null)
            SlaverFreeList.Instance.OnRecvGetSlaverResult(ack.result);
    }

    void _ProccessGCRefreshSlaverListAck(object obj)
    {
        protocol.GCRefreshSlaverListAck ack = (protocol.GCRefreshSlaverListAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The free-slave list takes priority. The mine list receives the role ids only when the
        // free list is closed, so at most one panel is updated.
        if (SlaverFreeList.Instance != null)//空闲矿奴
            SlaverFreeList.Instance.OnRecvNewSlaverList(ack.role_id);
        else if (SlaverMineList.Instance != null)//矿点列表
            SlaverMineList.Instance.OnRecvFreeSlaverList(ack.role_id);
    }

    void _ProccessGCReleaseSlaverAck(object obj)
    {
        protocol.GCReleaseSlaverAck ack = (protocol.GCReleaseSlaverAck)obj;
        // On success nothing more happens here; only a failure produces visible output.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
    }

    void _ProccessGCFlogAck(object obj)
    {
        protocol.GCFlogAck ack = (protocol.GCFlogAck)obj;
        if (ack.err_code != 0)
        {
            // err_code 1 is not shown as an error; it reaches the mine list as
            // OnFlogSuccess(false). Code 0 gives OnFlogSuccess(true), and any other code goes to
            // ErrorCodeController.
            if (ack.err_code == 1)
            {
                if (SlaverMineList.Instance != null)
                    SlaverMineList.Instance.OnFlogSuccess(false);
            }
            else
            {
                ErrorCodeController.Instance.ShowError(ack.err_code);
            }
            return;
        }
        if (SlaverMineList.Instance != null)
            SlaverMineList.Instance.OnFlogSuccess(true);
    }

    void _ProccessGCCollectAck(object obj)
    {
        protocol.GCCollectAck ack = (protocol.GCCollectAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (SlaverMineList.Instance != null)
            SlaverMineList.Instance.OnGetSuccess(ack.loot);
    }

    void _ProccessGCGainstAck(object obj)
    {
        protocol.GCGainstAck ack = (protocol.GCGainstAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The result and loot are delivered only while the slave info panel is open.
        if (SlaverMyInfo.Instance != null)//我的矿奴
            SlaverMyInfo.Instance.OnRecvGainstResult(ack.result, ack.loot);
    }

    void _ProccessGCLianHuaAck(object obj)
    {
        protocol.GCLianHuaAck ack = (protocol.GCLianHuaAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The rewards are shown before Refine is notified, and they are shown even when the Refine
        // panel is closed.
        GameSceneController.Instance.ShowRewards(ack.oLootReward);

        if (Refine.Instance != null)
            Refine.Instance.OnRefineSuccess();

    }

    #endregion

    #region 狂欢活动(三十日签到)

    void _ProccessGCThirtyDaySignInCfgAck(object obj)
    {
        protocol.GCThirtyDaySignInCfgAck ack = (protocol.GCThirtyDaySignInCfgAck)obj;
        // A reply without a config is ignored, so the previously stored config stays in place.
        if (ack.cfg_db == null)
            return;
        HeroData.Instance.tdsi_cfg_DB = ack.cfg_db;

        if (AssistantSubSign.Instance != null)
            AssistantSubSign.Instance.RefreshGiftList();
    }

    void _ProccessGCThirtyDaySignInInfoAck(object obj)
    {
        protocol.GCThirtyDaySignInInfoAck ack = (protocol.GCThirtyDaySignInInfoAck)obj;
        // The three sign-in fields are overwritten with no error check; the main menu then
        // refreshes its sign indicator if it is open.
        HeroData.Instance.tdsi_haveGetNum = ack.have_get_num;
        HeroData.Instance.tdsi_refreshTime = ack.refresh_time;
        HeroData.Instance.tdsi_todayGetFlag = ack.today_get_flag;
        if (MainMenu.Instance != null)
            MainMenu.Instance.RefreshSignNewInfo();
    }

    void _ProccessGCThirtyDaySignInGetRewardAck(object obj)
    {
        protocol.GCThirtyDaySignInGetRewardAck ack = (protocol.GCThirtyDaySignInGetRewardAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // This must be read before the flag is overwritten below. It is true only when the stored
        // flag was 0: a stored 0 with a reply of 1 passes true, and a stored 1 passes false.
        bool isFirstGetReward = HeroData.Instance.tdsi_todayGetFlag == 0;
        HeroData.Instance.tdsi_todayGetFlag = ack.today_get_flag;

        GameSceneController.Instance.ShowRewards(ack.loot);

        if (AssistantSubSign.Instance != null)
            AssistantSubSign.Instance.OnGetRewardSuccess(isFirstGetReward);
    }

    #endregion

    #region 等级排行榜

    void _ProccessGCGetRankListAck(object obj)
    {
        protocol.GCGetRankListAck ack = (protocol.GCGetRankListAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // The self rank and the entries reach the panel only when it is open.
        uint selfRank = ack.self_rank;
        if (RankingListPanel.Instance != null)
            RankingListPanel.Instance.OnRecvGCGetRankListAck(selfRank, ack.entries);
    }
    #endregion

    #region 邀请奖励

    void _ProccessGCGetInviteNtf(object obj)
    {
        protocol.GCGetInviteNtf ack = (protocol.GCGetInviteNtf)obj;

        // Entries are written by key into the existing dictionaries without clearing them. Keys
        // missing from this notice keep their older values, and a key repeated within one list
        // ends with its last value.
        for (int i = 0; i < ack.level_info.Count; i++)
        {
            data.PBClientInvite pb = ack.level_info[i];
            HeroData.Instance.invite_levelInfo[pb.key] = (uint)pb.num;
        }

        for (int i = 0; i < ack.recharge_info.Count; i++)
        {
            data.PBClientInvite pb = ack.recharge_info[i];
            HeroData.Instance.invite_rechargeInfo[pb.key] = (uint)pb.num;
        }

        // Unlike the two dictionaries above, the list of claimed reward ids is replaced as a
        // whole.
        HeroData.Instance.hasGetInviteRewardIds = ack.have_get_rewards;

        if (AssistantSubInviteReward.Instance != null)
            AssistantSubInviteReward.Instance.RefreshRewardList();
    }

    void _ProccessGCGetInviteRewardAck(object obj)
    {
        protocol.GCGetInviteRewardAck ack = (protocol.GCGetInviteRewardAck)obj;

        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // No panel is notified here; only the reward display follows a successful claim.
        GameSceneController.Instance.ShowRewards(ack.loot);
    }
    #endregion

    #region net
    public override void OnConnect()
    {
        BlockManager.Instance().Unblock();

        // The relogin request is sent right after the blocker is lifted and before the loading
        // view is hidden.
        SendCGReloginReq();

        BlockManager.Instance().HideLoading();

        // This re-arms one automatic reconnect for the next drop after every successful connect.
        trySelfReconnect = true;
    }

    public override void OnDisconnect()
    {
        // If the socket still reports a connection, the callback is ignored and nowState is left
        // unchanged.
        if (CSocket.Instance.IsConnect())
        {
            Debug.Log("Has connected yet.");
            return;
        }

        // On the first drop after a connect, the client reconnects silently and clears the flag. A
        // further disconnect before the next OnConnect therefore shows a dialog instead.
        if (trySelfReconnect)
        {
            SelfReconnect();
            trySelfReconnect = false;
        }
        else if (!manualReconnect)
        {
            Debug.LogWarning("Show reconnect failed dialog with ONE button!");

            // This dialog appears when the last attempt was automatic; its single button names
            // ManualReconnect as the callback on this object.
            NativeInterface.PopupDialog_Wrapper
            (
                LanguageManager.Instance.GetTextById("static.reconnectFail.title"),
                LanguageManager.Instance.GetTextById("static.reconnectFail.netNotGood"),
                (int)MsgBoxButtonTpye.MBBT_OkBtn,
                this.gameObject.name,
                "ManualReconnect",
                string.Empty,
                string.Empty
            );
        }
        else
        {
            Debug.LogWarning("Show reconnect failed dialog with TWO button!");

            // This dialog appears when a manual attempt was made and the connection dropped again;
            // ManualSelect receives the pressed button's string.
            NativeInterface.PopupDialog_Wrapper
            (
                LanguageManager.Instance.GetTextById("static.reconnectFail.title"),
                LanguageManager.Instance.GetTextById("static.reconnectFail.netNotGoodAgain"),
                (int)MsgBoxButtonTpye.MBBT_OkAndCancelBtn,
                this.gameObject.name,
                "ManualSelect",
                NativeInterface.BTN_OK,
                NativeInterface.BTN_CANCEL
            );
        }

        // Every path past the connected check sets the disconnected state, including the silent
        // reconnect path.
        nowState = GSState.GSState_Disconnect;
    }

    void SelfReconnect()
    {
        // Clearing manualReconnect here means a later drop shows the one-button dialog.
        // ManualReconnect sets the flag instead, so its failure leads to the two-button choice.
        manualReconnect = false;
        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("static.reconnect"));
        CSocket.Instance.Reconnect();
    }

    void ManualReconnect()
    {
        manualReconnect = true;
        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("static.reconnect"));
        CSocket.Instance.Reconnect();
    }

    void ManualSelect(string msg)
    {
        // Any string other than BTN_OK or BTN_CANCEL is ignored.
        if (msg == NativeInterface.BTN_OK)
        {
            ManualReconnect();
        }
        else if (msg == NativeInterface.BTN_CANCEL)
        {
            ConfirmLoadLoginScene();
        }
    }

    public override void OnError(int errorCode)
    {
        // Errors are only logged on this connection; there is no dialog or state change.
        Debug.LogError("Error occurred: " + errorCode);
    }
    #endregion
}
