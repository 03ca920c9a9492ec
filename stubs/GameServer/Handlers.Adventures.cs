// Stand-in for the game's game server: the adventure requests (expert advice, sign-in and online
// reward, timing rewards, the travelling shop, slaves, login raffle and gamble raffle).
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace GameServerStandIn
{
    partial class GameSession
    {
        void RegisterAdventures()
        {
            On<CGExpertAdviceGiftReq>(OnExpertAdviceGift);
            On<CGSignInReq>(OnSignIn);
            On<CGSignInRefreshReq>(req => { GCSignInRefreshAck ack = new GCSignInRefreshAck(); ack.consecrate = Role.consecrate; Send(ack); });
            On<CGOnlineRewardReq>(OnOnlineReward);
            On<CGGetTimingRewardReq>(OnGetTimingReward);
            On<CGNpcShopInfoReq>(req => { GCNpcShopInfoAck ack = new GCNpcShopInfoAck(); ack.type = req.type; ack.info = NpcShop(); Send(ack); });
            On<CGRefreshNpcShopReq>(OnRefreshNpcShop);
            On<CGBuyNpcShopReq>(OnBuyNpcShop);
            On<CGSlaveDataReq>(req => SendSlaveData());
            On<CGRefreshSlaverListReq>(OnRefreshSlaverList);
            On<CGGetSlaverReq>(OnGetSlaver);
            On<CGReleaseSlaverReq>(OnReleaseSlaver);
            On<CGFlogReq>(OnFlog);
            On<CGCollectReq>(OnCollect);
            On<CGGainstReq>(req => { GCGainstAck ack = new GCGainstAck(); ack.err_code = Err.Failed; Send(ack); });
            On<CGSlaveMsgReq>(OnSlaveMsg);
            On<CGLoginRaffleInfoReq>(OnLoginRaffleInfo);
            On<CGGetLoginRaffleLootReq>(OnGetLoginRaffleLoot);
            On<CGGambleRaffleReq>(req => SendGambleRaffle());
            On<CGGambleRaffleGoReq>(OnGambleRaffleGo);
            On<CGGambleRaffleRefreshReq>(OnGambleRaffleRefresh);
            On<CGWorldGambleRaffleInfoReq>(OnWorldGambleRaffleInfo);
        }

        void OnExpertAdviceGift(CGExpertAdviceGiftReq req)
        {
            // Claims the advice's exp (double for wine, one per advice type); the advice is used up
            // (formula.lua expert_advice.get_info_by_type: exp 100 * level * type).
            GCExpertAdviceGiftAck ack = new GCExpertAdviceGiftAck();
            ack.id = req.id;
            PBExpertAdvice advice = Role.expert_advices.advices.Find(a => a.id == req.id);
            if (advice == null)
                ack.err_code = Err.NotFound;
            else if (advice.left_time > Rules.Now())
                ack.err_code = Err.Limit;
            else if (req.choose_type == 1)
                ack.err_code = TakeItem(Ids.AdviceWine, advice.type);
            if (ack.err_code == Err.Ok)
            {
                ack.exp = 100 * HeroLevel * advice.type * (req.choose_type == 1 ? 2u : 1u);
                Give(Rules.ParamLoot(EParamAwardType.PAT_Exp, ack.exp));
                Role.expert_advices.advices.Remove(advice);
            }
            Send(ack);
        }

        /// <summary>
        /// A dungeon win meets an expert while the role holds no advice: a low one, claimable after
        /// its cd (formula.lua expert_advice.get_info_by_type: 3600 * type).
        /// </summary>
        void MeetExpert()
        {
            if (Role.expert_advices.advices.Count > 0)
                return;
            PBExpertAdvice advice = new PBExpertAdvice();
            advice.id = ++account.ExpertAdvicesMet + (uint)Ids.ExpertAdvices.Length;
            advice.type = 1;
            advice.left_time = Rules.Now() + 3600 * advice.type;
            Role.expert_advices.advices.Add(advice);
            GCExpertAdviceGiftNtf ntf = new GCExpertAdviceGiftNtf();
            ntf.advice = advice;
            Send(ntf);
        }

        void OnSignIn(CGSignInReq req)
        {
            // Once a day: the day's tale is read and its coins given.
            GCSignInAck ack = new GCSignInAck();
            PBConsecrate c = Role.consecrate;
            if (c.last_consecrate_time >= Rules.TodayStart())
                ack.err_code = Err.Limit;
            else
            {
                c.last_consecrate_time = Rules.Now();
                // The day's online rewards start over, the first one due after its wait.
                c.last_sign_reward_time = c.last_consecrate_time;
                c.sign_tmpl_index = 1;
                c.consecrate_days++;
                c.consecrate_tmpl_id = c.consecrate_days;
                ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.SignInCoin));
            }
            ack.consecrate = c;
            Send(ack);
        }

        void OnOnlineReward(CGOnlineRewardReq req)
        {
            // After the day's sign-in, each online reward is due its wait after the one before;
            // the last one's wait then repeats.
            GCOnlineRewardAck ack = new GCOnlineRewardAck();
            PBConsecrate c = Role.consecrate;
            if (c.last_consecrate_time < Rules.TodayStart() || c.sign_tmpl_index < 1 || c.sign_tmpl_index > Ids.OnlineRewardCd.Length)
                ack.err_code = Err.Limit;
            else if (Rules.Now() < c.last_sign_reward_time + Ids.OnlineRewardCd[c.sign_tmpl_index - 1])
                ack.err_code = Err.Failed;
            else
            {
                c.last_sign_reward_time = Rules.Now();
                if (c.sign_tmpl_index < Ids.OnlineRewardCd.Length)
                    c.sign_tmpl_index++;
                ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.OnlineRewardCoin));
                c.sign_reward = ack.loot_reward;
            }
            ack.consecrate = c;
            Send(ack);
        }

        void OnGetTimingReward(CGGetTimingRewardReq req)
        {
            // Each type is claimed once a day for stamina.
            GCGetTimingRewardAck ack = new GCGetTimingRewardAck();
            ack.type = req.type;
            PBSingleTimingRewardInfo info = Role.timing_reward_info.infos.Find(i => i.type == req.type);
            if (info == null)
                ack.err_code = Err.NotFound;
            else if (info.last_reward_timestamp >= Rules.TodayStart())
                ack.err_code = Err.Limit;
            else
            {
                info.last_reward_timestamp = Rules.Now();
                ack.rewards = Give(Rules.ParamLoot(EParamAwardType.PAT_ActionForce, Ids.TimingRewardStamina));
                GCTimingRewardChangeNft ntf = new GCTimingRewardChangeNft();
                ntf.infos = Role.timing_reward_info;
                Send(ntf);
            }
            Send(ack);
        }

        #region travelling shop

        PBNpcShopInfoDB NpcShop()
        {
            PBNpcShopInfoDB shop = new PBNpcShopInfoDB();
            shop.start_time = Rules.TodayStart();
            shop.end_time = Rules.TodayStart() + 86400;
            shop.refresh_end_time = shop.end_time;
            foreach (Offer o in Ids.NpcShopGoods)
            {
                PBNpcShopUnitDB unit = new PBNpcShopUnitDB();
                unit.loot = Rules.ItemLoot(o.Template, o.Num);
                unit.consume_param = (uint)(o.Gold ? EConsumptionParams.CP_Gold : EConsumptionParams.CP_Coin);
                unit.consume_value = o.Price;
                unit.discount = 100;
                unit.buy_flag = account.NpcShopBought.Contains(o.Id) ? 1u : 0u;
                shop.shop_item.Add(unit);
            }
            return shop;
        }

        void OnRefreshNpcShop(CGRefreshNpcShopReq req)
        {
            // A refresh costs gold and puts every offer back on sale.
            GCRefreshNpcShopAck ack = new GCRefreshNpcShopAck();
            ack.type = req.type;
            ack.err_code = Pay(0, Ids.NpcShopRefreshGold);
            if (ack.err_code == Err.Ok)
            {
                account.NpcShopRefreshes++;
                account.NpcShopBought.Clear();
            }
            ack.info = NpcShop();
            Send(ack);
        }

        void OnBuyNpcShop(CGBuyNpcShopReq req)
        {
            GCBuyNpcShopAck ack = new GCBuyNpcShopAck();
            Offer o = Rules.FindOffer(Ids.NpcShopGoods, req.index);
            if (o == null)
                ack.err_code = Err.NotFound;
            else if (account.NpcShopBought.Contains(o.Id))
                ack.err_code = Err.Limit;
            else
                ack.err_code = Pay(o, 1);
            if (ack.err_code == Err.Ok)
            {
                account.NpcShopBought.Add(o.Id);
                ack.loot = Give(Loot(o.Template, o.Num));
            }
            Send(ack);
        }

        #endregion

        #region slaves

        void SendSlaveData()
        {
            GCSlaveDataNtf ntf = new GCSlaveDataNtf();
            ntf.data = new PBSlaveDataDB();
            uint now = Rules.Now();
            foreach (uint id in account.Slaves)
            {
                int i = Array.IndexOf(Ids.OtherRoles, id);
                PBMySlaver s = new PBMySlaver();
                s.role_id = id;
                s.nick = Ids.OtherNicks[i];
                s.end_time = Rules.TodayStart() + 86400;
                s.start_cal_income_time = now;
                ntf.data.slavers.Add(s);
            }
            ntf.data.today_get_slaver_num = (uint)account.Slaves.Count;
            Send(ntf);
        }

        void OnRefreshSlaverList(CGRefreshSlaverListReq req)
        {
            GCRefreshSlaverListAck ack = new GCRefreshSlaverListAck();
            foreach (uint id in Ids.OtherRoles)
            {
                if (!account.Slaves.Contains(id))
                    ack.role_id.Add(id);
            }
            Send(ack);
        }

        void OnGetSlaver(CGGetSlaverReq req)
        {
            // The capture is a fight against the free role; result 1 = captured, 0 = failed.
            GCGetSlaverAck ack = new GCGetSlaverAck();
            if (Array.IndexOf(Ids.OtherRoles, req.role_id) < 0 || account.Slaves.Contains(req.role_id))
                ack.err_code = Err.NotFound;
            else
            {
                bool win;
                RoleFight(req.role_id, 100, out win);
                ack.result = win ? 1u : 0u;
                if (win)
                {
                    account.Slaves.Add(req.role_id);
                    SendSlaveData();
                }
            }
            Send(ack);
        }

        void OnReleaseSlaver(CGReleaseSlaverReq req)
        {
            GCReleaseSlaverAck ack = new GCReleaseSlaverAck();
            if (!account.Slaves.Remove(req.role_id))
                ack.err_code = Err.NotFound;
            Send(ack);
            if (ack.err_code == Err.Ok)
                SendSlaveData();
        }

        void OnFlog(CGFlogReq req)
        {
            // Flogging the slave at the index gives coins.
            GCFlogAck ack = new GCFlogAck();
            if (req.index >= account.Slaves.Count)
                ack.err_code = Err.NotFound;
            else
                Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.SlaveCollectCoin / 2));
            Send(ack);
        }

        void OnCollect(CGCollectReq req)
        {
            GCCollectAck ack = new GCCollectAck();
            if (account.Slaves.Count == 0)
                ack.err_code = Err.NotFound;
            else
                ack.loot = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.SlaveCollectCoin * (uint)account.Slaves.Count));
            Send(ack);
        }

        void OnSlaveMsg(CGSlaveMsgReq req)
        {
            // The messages: one line per slave held.
            GCSlaveMsgNtf ntf = new GCSlaveMsgNtf();
            ntf.msg = new PBSlaveMsgDB();
            for (int i = 0; i < account.Slaves.Count; ++i)
            {
                PBSlaveMsgUnit unit = new PBSlaveMsgUnit();
                unit.id = (uint)i + 1;
                unit.msg = Ids.OtherNicks[Array.IndexOf(Ids.OtherRoles, account.Slaves[i])];
                ntf.msg.info.Add(unit);
            }
            Send(ntf);
        }

        #endregion

        #region raffles

        void OnLoginRaffleInfo(CGLoginRaffleInfoReq req)
        {
            // Every card's prize is drawn up front: the client shows the n-th flip's prize as reward
            // n and the unflipped cards' prizes after the flipped ones.
            while (Role.login_raffle.raffle_loots.Count < Ids.LoginRaffleCards)
            {
                int i = random.Next(Ids.LoginRafflePool.GetLength(0));
                Role.login_raffle.raffle_loots.Add(Ids.LoginRafflePool[i, 0]);
                account.LoginRaffleRewards.Add(Loot(Ids.LoginRafflePool[i, 0], Ids.LoginRafflePool[i, 1]));
            }
            GCLoginRaffleInfoAck ack = new GCLoginRaffleInfoAck();
            ack.pos.AddRange(Role.login_raffle.reward_pos);
            ack.reward.AddRange(account.LoginRaffleRewards);
            Send(ack);
        }

        void OnGetLoginRaffleLoot(CGGetLoginRaffleLootReq req)
        {
            GCGetLoginRaffleLootAck ack = new GCGetLoginRaffleLootAck();
            ack.pos = req.pos;
            if (Role.login_raffle.reward_pos.Contains(req.pos))
                ack.err_code = Err.Limit;
            else if (Role.login_raffle.reward_pos.Count >= Ids.LoginRaffleFlips + HeroLevel / 10)
                ack.err_code = Err.Limit;
            else if (Role.login_raffle.reward_pos.Count >= account.LoginRaffleRewards.Count)
                ack.err_code = Err.Limit;
            else
            {
                Give(account.LoginRaffleRewards[Role.login_raffle.reward_pos.Count]);
                Role.login_raffle.reward_pos.Add(req.pos);
                SetDaily(ERoleDailyVars.RV_DAILY_LoginRaffleNums, (uint)Role.login_raffle.reward_pos.Count);
            }
            Send(ack);
        }

        void FillGambleBoard()
        {
            account.GambleBoard.Clear();
            account.GambleOpened.Clear();
            account.GambleShown.Clear();
            for (int i = 0; i < Ids.GamblePool.GetLength(0); ++i)
                account.GambleBoard.Add(Rules.ItemLoot(Ids.GamblePool[i, 0], Ids.GamblePool[i, 1]));
        }

        void SendGambleRaffle()
        {
            if (account.GambleBoard.Count == 0)
                FillGambleBoard();
            GCGambleRaffleAck ack = new GCGambleRaffleAck();
            ack.loots.AddRange(account.GambleBoard);
            ack.cost_gold1 = Ids.GambleGold[0];
            ack.cost_gold2 = Ids.GambleGold[1];
            ack.cost_gold3 = Ids.GambleGold[2];
            ack.day_refresh_times = 0;
            ack.extract_free_times = Math.Min(Daily(ERoleDailyVars.RV_DAILY_GambleRaffleExtractTimes), Ids.GambleFreeDraws);
            ack.index.AddRange(account.GambleOpened);
            ack.show_pos.AddRange(account.GambleShown);
            ack.big_loot = account.GambleBoard[account.GambleBoard.Count - 1];
            Send(ack);
        }

        void OnGambleRaffleGo(CGGambleRaffleGoReq req)
        {
            // Draws an unopened prize at random for the shown position; the day's first draws are
            // free, then the n-th draw of the day costs GambleGold[n] (the last tier after that), as
            // the client shows from today's draws in its daily var. A board gives three draws.
            if (account.GambleBoard.Count == 0)
                FillGambleBoard();
            GCGambleRaffleGoAck ack = new GCGambleRaffleGoAck();
            ack.show_pos = req.show_pos;
            int n = account.GambleOpened.Count;
            if (n >= Ids.GambleGold.Length || account.GambleShown.Contains(req.show_pos))
                ack.err_code = Err.Limit;
            else
            {
                uint today = Daily(ERoleDailyVars.RV_DAILY_GambleRaffleExtractTimes);
                ack.err_code = today < Ids.GambleFreeDraws ? Err.Ok : Pay(0, Ids.GambleGold[Math.Min(today, Ids.GambleGold.Length - 1)]);
                if (ack.err_code == Err.Ok)
                    SetDaily(ERoleDailyVars.RV_DAILY_GambleRaffleExtractTimes, today + 1);
            }
            if (ack.err_code == Err.Ok)
            {
                List<uint> left = new List<uint>();
                for (uint i = 0; i < account.GambleBoard.Count; ++i)
                {
                    if (!account.GambleOpened.Contains(i))
                        left.Add(i);
                }
                ack.index = left[random.Next(left.Count)];
                account.GambleOpened.Add(ack.index);
                account.GambleShown.Add(req.show_pos);
                PBLootReward prize = account.GambleBoard[(int)ack.index];
                foreach (PBTemplateItemLootAward item in prize.template_awards)
                    Give(Loot(item.template_id, item.num));
            }
            Send(ack);
        }

        void OnGambleRaffleRefresh(CGGambleRaffleRefreshReq req)
        {
            GCGambleRaffleRefreshAck ack = new GCGambleRaffleRefreshAck();
            ack.err_code = Pay(0, Ids.GambleRefreshGold);
            if (ack.err_code == Err.Ok)
            {
                account.GambleRefreshes++;
                FillGambleBoard();
                // A refreshed board is shuffled.
                for (int i = account.GambleBoard.Count - 1; i > 0; --i)
                {
                    int j = random.Next(i + 1);
                    PBLootReward t = account.GambleBoard[i];
                    account.GambleBoard[i] = account.GambleBoard[j];
                    account.GambleBoard[j] = t;
                }
                ack.loots.AddRange(account.GambleBoard);
            }
            Send(ack);
        }

        void OnWorldGambleRaffleInfo(CGWorldGambleRaffleInfoReq req)
        {
            // The winners: only this role plays here.
            GCWorldGambleRaffleInfoAck ack = new GCWorldGambleRaffleInfoAck();
            foreach (uint i in account.GambleOpened)
            {
                PBGambleRaffleWinInfo win = new PBGambleRaffleWinInfo();
                win.nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick);
                win.loot = account.GambleBoard[(int)i];
                win.times = 1;
                ack.infos.Add(win);
            }
            Send(ack);
        }

        #endregion
    }
}
