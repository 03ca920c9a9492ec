/*
 * Handles the server's replies and notices for meridians, warrior growth, mail, the sword arena,
 * chat, friends, the store, blood fight, daily targets, wrest slots and companions, and sends a
 * few of the matching requests. Each handler casts the incoming object to its protocol message.
 * Many reply handlers check err_code (error_code in some blood fight replies), show the error
 * through ErrorCodeController and return early; otherwise they update the shared HeroData
 * singleton where the message carries state, then redraw whichever panels have a non-null static
 * Instance, i.e. are open. Send methods fill a request and pass it to SendData with the message's
 * full type name as a string.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public partial class GSNetManager : INetManager
{
    #region meridians and acupoints
    private void _ProccessGCMeridiansChangeNtf(object obj)
    {
        // The notice carries the meridian change itself; HeroData applies it first so the page
        // redraw below reads the new values.
        protocol.GCMeridiansChangeNtf ntf = (protocol.GCMeridiansChangeNtf)obj;
        HeroData.Instance.ChangeMeridians(ntf);
        // The change is stored even when the meridians page is closed; opening it later draws from
        // HeroData.
        if (WarriorSubJingMai.Instance != null)
        {
            WarriorSubJingMai.Instance.RefreshSpec();
        }
    }

    /// <summary>
    /// The new acupoint waits unsaved on the selected slot until the player saves it.
    /// </summary>
    private void _ProccessGCChangeAcupointAck(object obj)
    {
        protocol.GCChangeAcupointAck ack = (protocol.GCChangeAcupointAck)obj;
        // A refused change returns before the page is told, so no new acupoint is offered on the
        // slot.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WarriorSubJingMai.Instance != null)
        {
            // ack.id is the acupoint the server rolled; the page keeps it until a save request
            // succeeds.
            WarriorSubJingMai.Instance.OnRecvChangeAcupointAck(ack.id);
        }
    }

    /// <summary>
    /// Handles the reply to saving the acupoint offered by the change reply above.
    /// </summary>
    private void _ProccessGCAcupointSaveAck(object obj)
    {
        protocol.GCAcupointSaveAck ack = (protocol.GCAcupointSaveAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WarriorSubJingMai.Instance != null)
        {
            // Save and engulf redraw with the animated refresh; the meridian notice uses the plain
            // RefreshSpec.
            WarriorSubJingMai.Instance.RefreshContentAndShowAnim();
        }
    }

    /// <summary>
    /// The upgrade screen closed when it sent the request; the meridians page plays the level-up.
    /// </summary>
    private void _ProccessGCAcupointEngulfAck(object obj)
    {
        protocol.GCAcupointEngulfAck ack = (protocol.GCAcupointEngulfAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The page is redrawn before the reward check, so the level-up animation plays on updated
        // content.
        if (WarriorSubJingMai.Instance != null)
        {
            WarriorSubJingMai.Instance.RefreshContentAndShowAnim();
        }
        // The reward is optional; only a non-null one is checked for new items.
        if (ack.reward != null)
        {
            GameSceneController.Instance.CheckLootRewardContantNewItem(ack.reward);
        }
    }
    #endregion

    #region warrior engulf and gem synthesis
    private void _ProccessGCWarriorEngulfAck(object obj)
    {
        // Same shape as the acupoint engulf: error check, panel callback, then the optional
        // reward.
        protocol.GCWarriorEngulfAck ack = (protocol.GCWarriorEngulfAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (TransferPanel.Instance != null)
        {
            // TransferPanel handles the success itself; it is skipped when that panel is closed.
            TransferPanel.Instance.OnEngulfOK();
        }
        if (ack.reward != null)
        {
            GameSceneController.Instance.CheckLootRewardContantNewItem(ack.reward);
        }
    }

    private void _ProccessGCGemSyntheticAck(object obj)
    {
        // Gem synthesis changes the bag contents, so only the bag view that is currently shown
        // needs a redraw.
        protocol.GCGemSyntheticAck ack = (protocol.GCGemSyntheticAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // BagManager.Instance is used without a check; only the bag controller it holds may be
        // null.
        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
    }
    #endregion

    #region warrior develop
    // The develop results themselves arrive as warrior property updates; each reply redraws the
    // develop page from them.
    private void _ProccessGCWarriorDevelopAck(object obj)
    {
        protocol.GCWarriorDevelopAck ack = (protocol.GCWarriorDevelopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The develop page is skipped when closed; the values are still applied by the property
        // updates.
        if (WarriorSubPeiYang.Instance != null)
        {
            WarriorSubPeiYang.Instance.RefreshSpec();
        }
    }

    private void _ProccessGCSaveWarriorDevelopAck(object obj)
    {
        // Saving a develop result is the only develop reply that redraws with the animated
        // refresh.
        protocol.GCSaveWarriorDevelopAck ack = (protocol.GCSaveWarriorDevelopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WarriorSubPeiYang.Instance != null)
        {
            WarriorSubPeiYang.Instance.RefreshContentAndShowAnim();
        }
    }

    private void _ProccessGCCancleWarriorDevelopAck(object obj)
    {
        // Cancel and reset redraw the same way as a develop roll, with no animation.
        protocol.GCCancleWarriorDevelopAck ack = (protocol.GCCancleWarriorDevelopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WarriorSubPeiYang.Instance != null)
        {
            WarriorSubPeiYang.Instance.RefreshSpec();
        }
    }

    private void _ProccessGCResetWarriorDevelopAck(object obj)
    {
        protocol.GCResetWarriorDevelopAck ack = (protocol.GCResetWarriorDevelopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WarriorSubPeiYang.Instance != null)
        {
            WarriorSubPeiYang.Instance.RefreshSpec();
        }
    }
    #endregion

    #region mail
    private void _ProccessGCPeekMailGiftAck(object obj)
    {
        // This reply has no error code; a null gift container simply adds nothing before the mail
        // check.
        protocol.GCPeekMailGiftAck ack = (protocol.GCPeekMailGiftAck)obj;
        if (ack.gifts != null)
        {
            // Gifts are added one by one in the order the server listed them.
            for (int i = 0; i < ack.gifts.gifts.Count; ++i)
            {
                HeroData.Instance.AddNewMailGift(ack.gifts.gifts[i]);
            }
        }
        if (MainMenu.Instance != null)
        {
            // CheckMail runs whether or not any gift was added.
            MainMenu.Instance.CheckMail();
        }
    }

    /// <summary>
    /// An open mail screen shows the reward and drops the mail itself; otherwise it is dropped here.
    /// </summary>
    private void _ProccessGCGetMailGiftAck(object obj)
    {
        protocol.GCGetMailGiftAck ack = (protocol.GCGetMailGiftAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The reward goes either to the open mail screen, which drops the mail, or the mail is
        // dropped here; never both.
        if (MailController.Instance != null)
        {
            MailController.Instance.OnRecvGiftReward(ack.id, ack.reward);
        }
        else
        {
            HeroData.Instance.DelMail(ack.id);
        }
        // Runs on each successful claim, so the mail indicator follows the removed mail in both
        // branches.
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.CheckMail();
        }
    }

    private void _ProccessGCAddGiftNtf(object obj)
    {
        // A single new gift arrives outside any request; it is stored the same way as the peeked
        // ones.
        protocol.GCAddGiftNtf ntf = (protocol.GCAddGiftNtf)obj;
        HeroData.Instance.AddNewMailGift(ntf.gift);
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.CheckMail();
        }
    }
    #endregion

    #region sword arena
    public void SendCGGetSwordArenaChallengeListReq()
    {
        // The challenge list request carries no fields.
        protocol.CGGetSwordArenaChallengeListReq req = new protocol.CGGetSwordArenaChallengeListReq();
        // Each sender passes the message's full protocol type name alongside the request object.
        SendData("protocol.CGGetSwordArenaChallengeListReq", req);
    }

    public void SendCGSwordArenaChallengeReq(PBHero hero)
    {
        protocol.CGSwordArenaChallengeReq req = new protocol.CGSwordArenaChallengeReq();
        // The hero record is put on the request as it was passed in.
        req.hero = hero;
        SendData("protocol.CGSwordArenaChallengeReq", req);
    }

    public void SendCGSwordExchangeInfosReq()
    {
        protocol.CGSwordExchangeInfosReq req = new protocol.CGSwordExchangeInfosReq();
        SendData("protocol.CGSwordExchangeInfosReq", req);
    }

    public void SendCGSwordExchangeReq(uint id)
    {
        // id picks the entry of the exchange list to buy.
        protocol.CGSwordExchangeReq req = new protocol.CGSwordExchangeReq();
        req.id = id;
        SendData("protocol.CGSwordExchangeReq", req);
    }

    private void _ProccessGCGetSwordArenaChallengeListAck(object obj)
    {
        // No error check: the list reply goes straight to the arena panel, and is dropped when
        // that panel is closed.
        protocol.GCGetSwordArenaChallengeListAck ack = (protocol.GCGetSwordArenaChallengeListAck)obj;
        if (LunJianPanel.Instance != null)
        {
            LunJianPanel.Instance.OnRecvChallengeList(ack);
        }
    }

    /// <summary>
    /// The fight plays the reply (a refused challenge shows its error there); after a fought
    /// challenge the arena asks for its list again.
    /// </summary>
    private void _ProccessGCSwordArenaChallengeAck(object obj)
    {
        protocol.GCSwordArenaChallengeAck ack = (protocol.GCSwordArenaChallengeAck)obj;
        if (FightController.Instance != null)
        {
            // The fight receives the reply even when err_code is non-zero, since the fight is
            // where a refusal is shown.
            FightController.Instance.InitWithFightData(FightType.SwordArena, ack);
        }
        // Only a fought challenge makes the arena ask for its list again; a refusal leaves the
        // panel as it is.
        if (ack.err_code == 0 && LunJianPanel.Instance != null)
        {
            LunJianPanel.Instance.OnRecvChallengeResult();
        }
    }

    private void _ProccessGCSwordExchangeInfosAck(object obj)
    {
        // Like the challenge list, this reply is passed on whole with no error check.
        protocol.GCSwordExchangeInfosAck ack = (protocol.GCSwordExchangeInfosAck)obj;
        if (LunJianRewardPanel.Instance != null)
        {
            LunJianRewardPanel.Instance.OnRecvExchangeList(ack);
        }
    }

    private void _ProccessGCSwordExchangeAck(object obj)
    {
        protocol.GCSwordExchangeAck ack = (protocol.GCSwordExchangeAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // Rewards are shown before the exchange panel redraws; GameSceneController is used without
        // a null check.
        GameSceneController.Instance.ShowRewards(ack.reward);
        if (LunJianRewardPanel.Instance != null)
        {
            LunJianRewardPanel.Instance.OnRecvExchangeResult();
        }
    }

    /// <summary>
    /// refresh_time is when the arena asks for its points again.
    /// </summary>
    private void _ProccessGCGetSwordArenaIntegralAck(object obj)
    {
        protocol.GCGetSwordArenaIntegralAck ack = (protocol.GCGetSwordArenaIntegralAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (LunJianPanel.Instance != null)
        {
            // Only the refresh time is passed on; the panel schedules its next request from it.
            LunJianPanel.Instance.OnRecvScoreInfo(ack.refresh_time);
        }
    }

    /// <summary>
    /// The draw shown after the arena fight: the two rewards not won, then the one won, which the
    /// draw puts on the picked card.
    /// </summary>
    private void _ProccessGCSwordRaffleNtf(object obj)
    {
        protocol.GCSwordRaffleNtf ntf = (protocol.GCSwordRaffleNtf)obj;
        // The order is fixed: index 0 and 1 are the rewards shown but not won, index 2 is the one
        // won. E.g. a list built from rewards A, B and won C reaches the fight as [A, B, C].
        List<PBLootReward> rewards = new List<PBLootReward>();
        rewards.Add(ntf.show_reward1);
        rewards.Add(ntf.show_reward2);
        rewards.Add(ntf.get_reward);
        // FightController.Instance is used without a check here, unlike in the fight replies that
        // start a fight.
        FightController.Instance.OnRecvSwordRaffleNtf(rewards);
    }

    private void _ProccessGCGetSwordArenaRankRewardInfoNtf(object obj)
    {
        // Stores the notice on the manager's rewardInfo field, replacing any earlier one; no panel
        // is redrawn here.
        rewardInfo = (protocol.GCGetSwordArenaRankRewardInfoNtf)obj;
    }
    #endregion

    #region chat
    private void _ProccessGCRecvMessageNtf(object obj)
    {
        protocol.GCRecvMessageNtf ntf = (protocol.GCRecvMessageNtf)obj;
        // The chat data manager does all the work of a received message; the second argument is
        // false for this path.
        ChatDataManager.Instance.ProccessRecvMessage(ntf, false);
    }

    /// <summary>
    /// The sent message is already in the chat, put there when it was sent.
    /// </summary>
    private void _ProccessGCSendMessageAck(object obj)
    {
        protocol.GCSendMessageAck ack = (protocol.GCSendMessageAck)obj;
        // Nothing follows the error display, so no early return is needed.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }
    #endregion

    #region friends
    public void SendRespectReq(uint roleId)
    {
        // role_id is the role to respect; the lists change only when the add notices arrive.
        protocol.CGRespectReq req = new protocol.CGRespectReq();
        req.role_id = roleId;
        SendData("protocol.CGRespectReq", req);
    }

    /// <summary>
    /// Friends are the respects that are fans too, so a change to either list changes the
    /// friend, respect and fan tabs.
    /// </summary>
    private void RefreshFriendTabs()
    {
        // All three sub tabs are redrawn because a single respect or fan change can add or remove
        // a friend.
        if (FriendPanel.Instance != null)
        {
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Friend);
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Respect);
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Fans);
        }
    }

    /// <summary>
    /// Enemy changes touch only the enemy tab, since enemies take no part in the friend rule.
    /// </summary>
    private void RefreshEnemyTab()
    {
        if (FriendPanel.Instance != null)
        {
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Enemy);
        }
    }

    private void _ProccessGCAddRespectNtf(object obj)
    {
        protocol.GCAddRespectNtf ntf = (protocol.GCAddRespectNtf)obj;
        // HeroData is updated before the tabs so they read the new list.
        HeroData.Instance.AddRespect(ntf.role_id);
        RefreshFriendTabs();
    }

    private void _ProccessGCDelRespectNtf(object obj)
    {
        protocol.GCDelRespectNtf ntf = (protocol.GCDelRespectNtf)obj;
        // Removing a respect can also remove a friend, hence the shared friend-tab refresh.
        HeroData.Instance.DeleteRespect(ntf.role_id);
        RefreshFriendTabs();
    }

    private void _ProccessGCAddFanNtf(object obj)
    {
        protocol.GCAddFanNtf ntf = (protocol.GCAddFanNtf)obj;
        // A new fan who is already respected becomes a friend.
        HeroData.Instance.AddFan(ntf.role_id);
        RefreshFriendTabs();
    }

    private void _ProccessGCDelFanNtf(object obj)
    {
        protocol.GCDelFanNtf ntf = (protocol.GCDelFanNtf)obj;
        // Removing a fan can likewise remove a friend.
        HeroData.Instance.DeleteFan(ntf.role_id);
        RefreshFriendTabs();
    }

    private void _ProccessGCAddEnemyNtf(object obj)
    {
        protocol.GCAddEnemyNtf ntf = (protocol.GCAddEnemyNtf)obj;
        // Adding and changing an enemy carry the whole enemy record; deleting carries only the
        // role id.
        HeroData.Instance.AddEnemy(ntf.enemy);
        RefreshEnemyTab();
    }

    private void _ProccessGCModEnemyNtf(object obj)
    {
        protocol.GCModEnemyNtf ntf = (protocol.GCModEnemyNtf)obj;
        HeroData.Instance.ModEnemy(ntf.enemy);
        RefreshEnemyTab();
    }

    private void _ProccessGCDelEnemyNtf(object obj)
    {
        protocol.GCDelEnemyNtf ntf = (protocol.GCDelEnemyNtf)obj;
        // After the delete, only the enemy tab is redrawn.
        HeroData.Instance.DeleteEnemy(ntf.role_id);
        RefreshEnemyTab();
    }

    // The lists change through the notices above; the acks only report a refusal.
    private void _ProccessGCAddEnemyAck(object obj)
    {
        protocol.GCAddEnemyAck ack = (protocol.GCAddEnemyAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    private void _ProccessGCRespectAck(object obj)
    {
        // Respect, despise, lock and delete enemy replies share the same refusal-only handling.
        protocol.GCRespectAck ack = (protocol.GCRespectAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    private void _ProccessGCDespiseAck(object obj)
    {
        protocol.GCDespiseAck ack = (protocol.GCDespiseAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    private void _ProccessGCLockEnemyAck(object obj)
    {
        protocol.GCLockEnemyAck ack = (protocol.GCLockEnemyAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    private void _ProccessGCDelEnemyAck(object obj)
    {
        protocol.GCDelEnemyAck ack = (protocol.GCDelEnemyAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    /// <summary>
    /// No screen of the client asks for a friend search.
    /// </summary>
    private void _ProccessGCSearchFriendAck(object obj)
    {
        protocol.GCSearchFriendAck ack = (protocol.GCSearchFriendAck)obj;
    }

    private void _ProccessGCRevengeAck(object obj)
    {
        // No error check: the revenge fight receives the reply as the arena fight does.
        protocol.GCRevengeAck ack = (protocol.GCRevengeAck)obj;
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.Revenge, ack);
        }
    }
    #endregion

    #region store and gifts
    /// <summary>
    /// Takes the gift id as the cost dialog hands it on (a boxed uint).
    /// </summary>
    public void SendCGGetGiftReq(object id)
    {
        protocol.CGGetGiftReq req = new protocol.CGGetGiftReq();
        // An unboxing cast needs a boxed uint exactly; a boxed int or any other type throws
        // InvalidCastException here.
        req.id = (uint)id;
        SendData("protocol.CGGetGiftReq", req);
    }

    private void _ProccessGCGetStoreConfigAck(object obj)
    {
        protocol.GCGetStoreConfigAck ack = (protocol.GCGetStoreConfigAck)obj;
        // The config is stored first, so the store tab and any later reader see the same values.
        HeroData.Instance.SetStoreConfig(ack);
        if (StoreSubStore.Instance != null)
        {
            StoreSubStore.Instance.OnRecvGCGetStoreConfigAck(ack);
        }
    }

    private void _ProccessGCBuyAck(object obj)
    {
        protocol.GCBuyAck ack = (protocol.GCBuyAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The loot is shown before the store tab redraws its stock.
        GameSceneController.Instance.ShowRewards(ack.loot);
        if (StoreSubStore.Instance != null)
        {
            StoreSubStore.Instance.RefreshSpec();
        }
    }

    /// <summary>
    /// A gift is bought once: the store's gift tab, the open-server gifts and the VIP gifts all
    /// show it as taken.
    /// </summary>
    private void _ProccessGCGetGiftAck(object obj)
    {
        protocol.GCGetGiftAck ack = (protocol.GCGetGiftAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The gift is recorded as bought before any panel redraws, so each one below shows it as
        // taken.
        HeroData.Instance.AddBoughtGiftBag(ack.id);
        GameSceneController.Instance.ShowRewards(ack.loot_reward);
        if (StoreSubLiBao.Instance != null)
        {
            StoreSubLiBao.Instance.RefreshPanel();
        }
        // Each gift screen is told separately and skipped when closed.
        if (SignInGiftController.Instance != null)
        {
            SignInGiftController.Instance.OnGetGiftSuccess();
        }
        if (VIPPanel.Instance != null)
        {
            VIPPanel.Instance.RefreshSpec();
        }
        if (MainMenu.Instance != null)
        {
            // The open-server gift icon on the main menu is checked last, after the bought list
            // has changed.
            MainMenu.Instance.CheckOpenServerGift();
        }
    }
    #endregion

    #region blood fight
    private void RefreshBloodFight()
    {
        // The current adventure page is used only when it is a blood fight page; otherwise null
        // and skipped.
        BloodFightBase page = GetNowAdventurePage<BloodFightBase>();
        if (page != null)
        {
            page.RefreshBloodFightInfo();
        }
        // The ladder panel shows points and stars; it is refreshed apart from the adventure page.
        if (BloodFightPanel.Instance != null)
        {
            BloodFightPanel.Instance.RefreshPointInfo();
        }
    }

    /// <summary>
    /// The blood fight values themselves come in the property sync before this reply.
    /// </summary>
    private void _ProccessGCBloodFightInfoRefreshAck(object obj)
    {
        protocol.GCBloodFightInfoRefreshAck ack = (protocol.GCBloodFightInfoRefreshAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        RefreshBloodFight();
    }

    /// <summary>
    /// The fight plays over the ladder, which shows the spot and stars the property sync before
    /// this reply brought (the ladder is no panel that the sync refreshes).
    /// </summary>
    private void _ProccessGCBloodFightChooseMonsterAck(object obj)
    {
        // No error check here: the fight receives the reply as it is, and the ladder redraws
        // afterwards.
        protocol.GCBloodFightChooseMonsterAck ack = (protocol.GCBloodFightChooseMonsterAck)obj;
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.BloodFight, ack);
        }
        RefreshBloodFight();
    }

    /// <summary>
    /// The buff bought is added to the role's buffs by GCBloodFightBuffInfosChangeNtf; a running
    /// sweep lists it and goes on.
    /// </summary>
    private void _ProccessGCBloodFightChooseBuffAck(object obj)
    {
        protocol.GCBloodFightChooseBuffAck ack = (protocol.GCBloodFightChooseBuffAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (BloodFightSaoDangController.Instance != null)
        {
            // A running sweep adds the bought buff to its list and continues; without one, only
            // the ladder redraws.
            BloodFightSaoDangController.Instance.AddBuffInfoToList(ack);
        }
        if (BloodFightPanel.Instance != null)
        {
            BloodFightPanel.Instance.RefreshPointInfo();
        }
    }

    /// <summary>
    /// The treasure handed in is the reward shown; none waits any more.
    /// </summary>
    private void _ProccessGCBloodFightChooseTreasureAck(object obj)
    {
        protocol.GCBloodFightChooseTreasureAck ack = (protocol.GCBloodFightChooseTreasureAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // Clears the waiting treasure before the redraw, so the ladder no longer offers it.
        HeroData.Instance.SetBloodFightReward(null);
        GameSceneController.Instance.ShowRewards(ack.rewards);
        RefreshBloodFight();
    }

    /// <summary>
    /// The blood fight ranking goes to its popup, while that is open.
    /// </summary>
    private void _ProccessGCGetBloodFightRankAck(object obj)
    {
        protocol.GCGetBloodFightRankAck ack = (protocol.GCGetBloodFightRankAck)obj;
        if (BloodFightRankController.Instance != null)
        {
            BloodFightRankController.Instance.OnRecvBloodFightRank(ack);
        }
    }

    /// <summary>
    /// The whole set of the role's buffs, replacing the one kept (as the role data does).
    /// </summary>
    private void _ProcessGCBloodFightBuffInfosChangeNtf(object obj)
    {
        protocol.GCBloodFightBuffInfosChangeNtf ntf = (protocol.GCBloodFightBuffInfosChangeNtf)obj;
        // The kept buffs are cleared first so any buff missing from the new set disappears. E.g.
        // with buffs A and B kept and a notice listing B and C, the result is the initial buff
        // plus B and C.
        HeroData.Instance.ResetPropBuffs();
        // The initial buff arrives as a property id and value, apart from the bought buffs list.
        HeroData.Instance.SetBloodFightInitBuff(ntf.infos.init_buff_prop_id, ntf.infos.init_buff_value);
        for (int i = 0; i < ntf.infos.buffs.Count; ++i)
        {
            HeroData.Instance.SetBloodFightBuff(ntf.infos.buffs[i]);
        }
        RefreshBloodFight();
    }

    /// <summary>
    /// The server ended the run: its buffs and stars are gone and the ladder closes.
    /// </summary>
    private void _ProcessGCBloodFightForceQuitNtf(object obj)
    {
        // Buffs and full-star points are cleared as on a reset, but here the ladder panel is also
        // closed.
        HeroData.Instance.ResetPropBuffs();
        HeroData.Instance.ResetBloodFightFullStarPoint();
        if (BloodFightPanel.Instance != null)
        {
            // Destroy removes the panel only at the end of the frame, so only the adventure page
            // is refreshed below rather than going through RefreshBloodFight.
            Destroy(BloodFightPanel.Instance.gameObject);
        }
        BloodFightBase page = GetNowAdventurePage<BloodFightBase>();
        if (page != null)
        {
            page.RefreshBloodFightInfo();
        }
    }

    /// <summary>
    /// The treasure now waiting to be handed in.
    /// </summary>
    private void _ProcessGCBloodFightTreasureNtf(object obj)
    {
        protocol.GCBloodFightTreasureNtf ntf = (protocol.GCBloodFightTreasureNtf)obj;
        // Stores the waiting treasure; the choose-treasure reply clears it with null.
        HeroData.Instance.SetBloodFightReward(ntf.reward);
        RefreshBloodFight();
    }

    /// <summary>
    /// Each step of the sweep comes back here; a refusal is where the sweep stops.
    /// </summary>
    private void _ProcessGCBloodFightMopUpAck(object obj)
    {
        protocol.GCBloodFightMopUpAck ack = (protocol.GCBloodFightMopUpAck)obj;
        // A refused sweep step shows no error; the sweep controller is told the sweep is over
        // instead.
        if (ack.error_code != 0)
        {
            if (BloodFightSaoDangController.Instance != null)
            {
                BloodFightSaoDangController.Instance.MopUpOver();
            }
            return;
        }
        if (BloodFightSaoDangController.Instance != null)
        {
            // A successful step goes to the sweep, which carries it on.
            BloodFightSaoDangController.Instance.OnRecvMopUpResult(ack);
        }
    }

    private void _ProcessGCBloodFightResetAck(object obj)
    {
        protocol.GCBloodFightResetAck ack = (protocol.GCBloodFightResetAck)obj;
        // The reset reply names its error field error_code, as the sweep reply does.
        if (ack.error_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.error_code);
            return;
        }
        // A reset clears buffs and full-star points like a forced quit, but keeps the ladder open
        // and redraws it.
        HeroData.Instance.ResetPropBuffs();
        HeroData.Instance.ResetBloodFightFullStarPoint();
        RefreshBloodFight();
    }
    #endregion

    #region daily targets
    /// <summary>
    /// The assistant's target tab redraws with every panel.
    /// </summary>
    private void _ProccessGCDailyTargetRewardAck(object obj)
    {
        protocol.GCDailyTargetRewardAck ack = (protocol.GCDailyTargetRewardAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // ack.type is cast to the daily target type to find the unit, which is marked rewarded
        // locally so the redraw shows it claimed.
        HeroData.Instance.GetDailyTargetUnit((EDailyTargetType)ack.type).rewarded = true;
        GameSceneController.Instance.ShowRewards(ack.rewards);
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.RefreshDailyTargetNewInfo();
        }
        // RefreshAll runs after the main menu update, so every open panel reads the claimed state.
        IPanelBase.RefreshAll();
    }

    private void _ProccessGCDailyTargetNtf(object obj)
    {
        protocol.GCDailyTargetNtf ntf = (protocol.GCDailyTargetNtf)obj;
        // The notice carries one target unit, which replaces the stored one before the same redraw
        // as a claim.
        HeroData.Instance.UpdateOneDailyTarget(ntf.unit);
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.RefreshDailyTargetNewInfo();
        }
        IPanelBase.RefreshAll();
    }
    #endregion

    #region soul recruit and star upgrade
    /// <summary>
    /// The recruited warrior is shown as a summoned card is, with no summon to repeat.
    /// </summary>
    private void _ProccessGCSoulRecuitAck(object obj)
    {
        protocol.GCSoulRecuitAck ack = (protocol.GCSoulRecuitAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The bag is redrawn first, since recruiting uses up soul items.
        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
        // The card prefab is instantiated from its path, then placed on the map camera at the UI
        // animation anchor.
        GameObject cardMask = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_030DiZiZhanShi)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, cardMask);
        // The show controller is added at run time and given the recruited warrior's id.
        DiZiShowController controller = cardMask.AddComponent<DiZiShowController>();
        controller.SetInfo(ack.warrior_id, false);
    }

    private void _ProccessGCStarUpgradeAck(object obj)
    {
        protocol.GCStarUpgradeAck ack = (protocol.GCStarUpgradeAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The detail panel plays the star animation only while it is open.
        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.ShowUpStarAnim();
        }
    }
    #endregion

    #region wrest slot
    public void SendCGWrestSlotReq()
    {
        protocol.CGWrestSlotReq req = new protocol.CGWrestSlotReq();
        // Both wrest slot requests set the same fixed slot type.
        req.type = (uint)EWrestSlotType.EWrestSlotType_WrestSlot;
        SendData("protocol.CGWrestSlotReq", req);
    }

    public void SendCGGotoWrestSlotReq(uint slotId)
    {
        protocol.CGGotoWrestSlotReq req = new protocol.CGGotoWrestSlotReq();
        req.id = slotId;
        // slotId is the slot to fight for; the fight reply below starts the battle.
        req.type = (uint)EWrestSlotType.EWrestSlotType_WrestSlot;
        SendData("protocol.CGGotoWrestSlotReq", req);
    }

    /// <summary>
    /// The adventure entry asks for the slots to open the wrest slot screen; the open screen asks
    /// again every few seconds to follow them.
    /// </summary>
    private void _ProccessGCWrestSlotAck(object obj)
    {
        protocol.GCWrestSlotAck ack = (protocol.GCWrestSlotAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // An open panel is reused; otherwise the panel prefab is shown and its component taken.
        WrestSlotPanel panel = WrestSlotPanel.Instance;
        if (panel == null)
        {
            GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu_07WrestSlotPanel);
            // If the panel cannot be shown, the slot data is dropped.
            if (go == null)
            {
                return;
            }
            panel = go.GetComponent<WrestSlotPanel>();
        }
        // The slot data is applied to either the reused or the new panel.
        panel.SetSlotInfo(ack);
    }

    private void _ProccessGCGotoWrestSlotAck(object obj)
    {
        protocol.GCGotoWrestSlotAck ack = (protocol.GCGotoWrestSlotAck)obj;
        // No error check: the fight receives the reply as the other fight replies do.
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.WrestSlot, ack);
        }
    }

    private void _ProccessGCLeaveWrestSlotAck(object obj)
    {
        protocol.GCLeaveWrestSlotAck ack = (protocol.GCLeaveWrestSlotAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WrestSlotPanel.Instance != null)
        {
            // The open panel handles a successful leave; a closed one needs nothing.
            WrestSlotPanel.Instance.OnLeaveSuccess();
        }
    }

    /// <summary>
    /// A slot changed holder; what its last holder earned there comes with it.
    /// </summary>
    private void _ProccessGCWrestSlotRewardNtf(object obj)
    {
        protocol.GCWrestSlotRewardNtf ntf = (protocol.GCWrestSlotRewardNtf)obj;
        if (WrestSlotPanel.Instance != null)
        {
            // The panel updates the changed slot only while open; the reward below is still
            // checked when closed.
            WrestSlotPanel.Instance.OnMySlotChange(ntf);
        }
        if (ntf.loot_reward != null)
        {
            GameSceneController.Instance.CheckLootRewardContantNewItem(ntf.loot_reward);
        }
    }
    #endregion

    #region fight extras
    /// <summary>
    /// The client reported the inner power contest; the server's verdict decides the fight's loot.
    /// </summary>
    private void _ProccessGCFightInterveneAck(object obj)
    {
        protocol.GCFightInterveneAck ack = (protocol.GCFightInterveneAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (FightController.Instance != null)
        {
            // The fight gets the verdict and loot first, then the contest screen is told the reply
            // came.
            FightController.Instance.OnRecvInterveneAck(ack.camp1_win, ack.loot_reward);
        }
        if (CompareInnerPowerController.Instance != null)
        {
            CompareInnerPowerController.Instance.OnRecvInterveneAck();
        }
    }

    /// <summary>
    /// The draw after a lost rob: the two rewards not won, then the one won.
    /// </summary>
    private void _ProccessGCRobRaffleNtf(object obj)
    {
        protocol.GCRobRaffleNtf ntf = (protocol.GCRobRaffleNtf)obj;
        // Same order as the arena draw: index 2 is the reward won.
        List<PBLootReward> rewards = new List<PBLootReward>();
        rewards.Add(ntf.show_reward1);
        rewards.Add(ntf.show_reward2);
        rewards.Add(ntf.get_reward);
        // FightController.Instance is used without a check here too.
        FightController.Instance.OnRecvRobRaffleNtf(rewards);
    }
    #endregion

    #region fast buy
    private void _ProccessGCFastBuyAck(object obj)
    {
        protocol.GCFastBuyAck ack = (protocol.GCFastBuyAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // fast_buy_type tells the controller which purchase succeeded; FastBuyController.Instance
        // is used without a check.
        FastBuyController.Instance.OnRecvBuySuccess(ack.fast_buy_type);
    }
    #endregion

    #region companion (rely on)
    /// <summary>
    /// The fight asked for the cards it may borrow before it starts; their list opens here.
    /// </summary>
    private void _ProccessGCRelyOnCardListAck(object obj)
    {
        protocol.GCRelyOnCardListAck ack = (protocol.GCRelyOnCardListAck)obj;
        // No error check: the companion list screen is shown for each reply.
        GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu);
        if (go == null)
        {
            return;
        }
        // The card list goes to the controller on the screen just shown.
        go.GetComponent<CompanionController>().Init(ack.card);
    }

    /// <summary>
    /// pos is where the borrowed card starts in the formation.
    /// </summary>
    private void _ProccessGCSetRelyOnCardAck(object obj)
    {
        protocol.GCSetRelyOnCardAck ack = (protocol.GCSetRelyOnCardAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (CompanionController.Instance != null)
        {
            // Only an open companion screen reacts to the invite.
            CompanionController.Instance.OnRecvInviteSuccess(ack.pos);
        }
    }

    /// <summary>
    /// Redrawn from the stored formation either way, so a refused move snaps back.
    /// </summary>
    private void _ProccessGCRelyOnSetFormationAck(object obj)
    {
        protocol.GCRelyOnSetFormationAck ack = (protocol.GCRelyOnSetFormationAck)obj;
        // The refusal is shown but there is no return, so the redraw below runs in both cases.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
        if (CompanionFormationController.Instance != null)
        {
            CompanionFormationController.Instance.SetWithFormationData();
        }
    }
    #endregion

    #region profile, icons and sign-in
    /// <summary>
    /// The new signature comes in the property sync; the profile redraws it.
    /// </summary>
    private void _ProcessGCChangeSignatureAck(object obj)
    {
        protocol.GCChangeSignatureAck ack = (protocol.GCChangeSignatureAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The profile redraws only while open.
        if (PersonalPropertySubProperty.Instance != null)
        {
            PersonalPropertySubProperty.Instance.Refresh();
        }
    }

    private void _ProcessGCSysIconShowAck(object obj)
    {
        protocol.GCSysIconShowAck ack = (protocol.GCSysIconShowAck)obj;
        if (MainMenu.Instance != null)
        {
            // The reply is passed whole to the main menu, with no error check.
            MainMenu.Instance.CheckSysIcon(ack);
        }
    }

    /// <summary>
    /// The anecdotes page follows the stored consecrate state.
    /// </summary>
    private void _ProccessGCSignInRefreshAck(object obj)
    {
        protocol.GCSignInRefreshAck ack = (protocol.GCSignInRefreshAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // Only the consecrate part of the reply is stored; no panel is redrawn here.
        HeroData.Instance.SetConsecrateInfo(ack.consecrate);
    }
    #endregion
}
