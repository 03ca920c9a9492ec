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
            On<CGOnlineRewardReq>(OnOnlineReward);
            On<CGGetTimingRewardReq>(OnGetTimingReward);
            On<CGNpcShopInfoReq>(req => { GCNpcShopInfoAck ack = new GCNpcShopInfoAck(); ack.type = req.type; ack.info = NpcShop(); Send(ack); });
            On<CGRefreshNpcShopReq>(OnRefreshNpcShop);
            On<CGBuyNpcShopReq>(OnBuyNpcShop);
            On<CGSlaveDataReq>(req => SendSlaveData());
            On<CGRefreshSlaverListReq>(OnRefreshSlaverList);
            On<CGGetSlaverReq>(OnGetSlaver);
            On<CGFlogReq>(OnFlog);
            On<CGCollectReq>(OnCollect);
            On<CGGainstReq>(OnGainst);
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
            // Claims the advice's exp (double for its wine, the consumption row of the constant of
            // its type); the advice is used up (formula.lua expert_advice.get_info_by_type: exp
            // 100 * level * type).
            GCExpertAdviceGiftAck ack = new GCExpertAdviceGiftAck();
            ack.id = req.id;
            PBExpertAdvice advice = Role.expert_advices.advices.Find(a => a.id == req.id);
            if (advice == null)
                ack.err_code = Err.NotFound;
            else if (advice.left_time > Rules.Now())
                ack.err_code = Err.Limit;
            else if (req.choose_type == 1)
                ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_ExpertAdviceLow + (int)advice.type - 1));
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
        /// its cd (formula.lua expert_advice.get_info_by_type: 3600 * type). Returns whether it did.
        /// </summary>
        bool MeetExpert()
        {
            if (Role.expert_advices.advices.Count > 0)
                return false;
            PBExpertAdvice advice = new PBExpertAdvice();
            advice.id = ++account.ExpertAdvicesMet + (uint)Ids.ExpertAdvices.Length;
            advice.type = 1;
            advice.left_time = Rules.Now() + 3600 * advice.type;
            Role.expert_advices.advices.Add(advice);
            GCExpertAdviceGiftNtf ntf = new GCExpertAdviceGiftNtf();
            ntf.advice = advice;
            Send(ntf);
            return true;
        }

        void OnSignIn(CGSignInReq req)
        {
            // Once a day the day's tale is read; reading as many days as the tale's consecrate.txt
            // row counts gives its loot, and the count goes on toward the next row.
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
                List<Row> rows = Tables.Rows("consecrate");
                Row row = rows.Find(r => r["sign_in_sum_days"] >= c.consecrate_days) ?? rows[rows.Count - 1];
                c.consecrate_tmpl_id = row["id"];
                ack.loot_reward = row["sign_in_sum_days"] == c.consecrate_days ? Give(LootOf(row["lootid"])) : new PBLootReward();
            }
            ack.consecrate = c;
            Send(ack);
        }

        void OnOnlineReward(CGOnlineRewardReq req)
        {
            // After the day's sign-in, each online reward (sign_in_reward.txt, by index) is due its
            // cd after the one before and gives its coins and its loot; the last one then repeats.
            GCOnlineRewardAck ack = new GCOnlineRewardAck();
            PBConsecrate c = Role.consecrate;
            Row row = Tables.Find("sign_in_reward", c.sign_tmpl_index);
            if (c.last_consecrate_time < Rules.TodayStart() || row == null)
                ack.err_code = Err.Limit;
            else if (Rules.Now() < c.last_sign_reward_time + row["cd"])
                ack.err_code = Err.Failed;
            else
            {
                c.last_sign_reward_time = Rules.Now();
                if (Tables.Find("sign_in_reward", c.sign_tmpl_index + 1) != null)
                    c.sign_tmpl_index++;
                PBLootReward loot = Rules.ParamLoot(EParamAwardType.PAT_Coin, row["coin"]);
                Merge(loot, LootOf(row["lootid"]));
                ack.loot_reward = Give(loot);
                c.sign_reward = ack.loot_reward;
            }
            ack.consecrate = c;
            Send(ack);
        }

        /// <summary>Hour and minute of a time of day as minutes.</summary>
        static uint Minutes(Row row, string hour, string minute)
        {
            return row[hour] * 60 + row[minute];
        }

        void OnGetTimingReward(CGGetTimingRewardReq req)
        {
            // A timing reward (timing_reward.txt) is claimed once in each of its windows, inside it
            // (both bounds excluded, as the client counts them), for its fixed and extra loot.
            GCGetTimingRewardAck ack = new GCGetTimingRewardAck();
            ack.type = req.type;
            PBSingleTimingRewardInfo info = Role.timing_reward_info.infos.Find(i => i.type == req.type);
            DateTime now = DateTime.Now.AddSeconds(GameServer.ClockOffset);
            uint minute = (uint)(now.Hour * 60 + now.Minute);
            Row window = Tables.FindAll("timing_reward", req.type).Find(r => Minutes(r, "最小领取时间小时", "最小领取时间分钟") < minute
                && minute < Minutes(r, "最大领取时间小时", "最大领取时间分钟"));
            DateTime last = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(info != null ? info.last_reward_timestamp : 0).ToLocalTime();
            if (info == null || window == null)
                ack.err_code = Err.Failed;
            else if (last.Date == now.Date && Minutes(window, "最小领取时间小时", "最小领取时间分钟") < last.Hour * 60 + last.Minute)
                ack.err_code = Err.Limit;
            else
            {
                info.last_reward_timestamp = Rules.Now();
                ack.rewards = Give(LootOf(window["固定掉落"]));
                if (window["额外掉落"] != 0)
                    ack.add_rewards = Give(LootOf(window["额外掉落"]));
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
            shop.start_time = account.NpcShopSince;
            shop.end_time = account.NpcShopSince + Ids.NpcShopStay;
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

        /// <summary>
        /// The travelling shop shows up in a stage win, when the hero has its level (constant 32000)
        /// and none stays open: the notice comes with the fight's answer, for a stay of an hour.
        /// </summary>
        bool MeetNpcShop()
        {
            uint now = Rules.Now();
            if (HeroLevel < Tables.Constant(EServerIntegerConstants.SIC_NpcShopLevelLimit) || now < account.NpcShopSince + Ids.NpcShopStay)
                return false;
            account.NpcShopSince = now;
            account.NpcShopBought.Clear();
            GCAppearNpcShopNtf ntf = new GCAppearNpcShopNtf();
            ntf.type = (uint)ENpcShopType.ENpcShop_Low;
            ntf.end_time = now + Ids.NpcShopStay;
            Send(ntf);
            return true;
        }

        void OnRefreshNpcShop(CGRefreshNpcShopReq req)
        {
            // A refresh costs 20 gold (formula.lua npc_shop.get_refresh_consume, no refresh item
            // held) and puts every offer back on sale.
            GCRefreshNpcShopAck ack = new GCRefreshNpcShopAck();
            ack.type = req.type;
            ack.err_code = Pay(0, 20);
            if (ack.err_code == Err.Ok)
                account.NpcShopBought.Clear();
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
            ntf.data.slavers.AddRange(account.Slaves);
            ntf.data.today_get_slaver_num = (uint)account.Slaves.FindAll(s => s.start_cal_income_time >= Rules.TodayStart()).Count;
            if (account.Master != 0)
            {
                ntf.data.slaveholder_roleid = account.Master;
                ntf.data.slaveholder_name = Ids.OtherNicks[Array.IndexOf(Ids.OtherRoles, account.Master)];
                ntf.data.slaveholder_over_time = account.MasterUntil;
                ntf.data.become_slaver_num = 1;
            }
            ntf.data.become_slaveholder_num = account.SlaveCaptures;
            ntf.data.today_get_slaver_money = account.SlaveIncomeDay == Rules.TodayStart() ? account.SlaveIncome : 0;
            ntf.data.today_gainst_num = (uint)account.Gainsts.FindAll(t => t >= Rules.TodayStart()).Count;
            ntf.data.next_gainst_time = account.Gainsts.Count > 0 ? account.Gainsts[account.Gainsts.Count - 1] + Tables.Constant(EServerIntegerConstants.SIC_GainstCD) : 0;
            Send(ntf);
        }

        void OnRefreshSlaverList(CGRefreshSlaverListReq req)
        {
            // The free players: the others held by no one here.
            GCRefreshSlaverListAck ack = new GCRefreshSlaverListAck();
            foreach (uint id in Ids.OtherRoles)
            {
                if (!account.Slaves.Exists(s => s.role_id == id) && id != account.Master)
                    ack.role_id.Add(id);
            }
            Send(ack);
        }

        void OnGetSlaver(CGGetSlaverReq req)
        {
            // The capture is a fight against the free role; result 1 = captured, 0 = failed. A
            // servant is held for the time of constant 31009.
            GCGetSlaverAck ack = new GCGetSlaverAck();
            int i = Array.IndexOf(Ids.OtherRoles, req.role_id);
            if (i < 0 || req.role_id == account.Master || account.Slaves.Exists(s => s.role_id == req.role_id))
                ack.err_code = Err.NotFound;
            else
            {
                bool win;
                RoleFight(req.role_id, 100, out win);
                ack.result = win ? 1u : 0u;
                if (win)
                {
                    PBMySlaver s = new PBMySlaver();
                    s.role_id = req.role_id;
                    s.nick = Ids.OtherNicks[i];
                    s.start_cal_income_time = Rules.Now();
                    s.end_time = s.start_cal_income_time + Tables.Constant(EServerIntegerConstants.SIC_SlaverTime);
                    account.Slaves.Add(s);
                    account.SlaveCaptures++;
                    SendSlaveData();
                }
            }
            Send(ack);
        }

        void OnFlog(CGFlogReq req)
        {
            // Flogging the servant at the index starts its flog cd (constant 31004); it cannot be
            // flogged again before the cd is over.
            GCFlogAck ack = new GCFlogAck();
            PBMySlaver s = req.index < account.Slaves.Count ? account.Slaves[(int)req.index] : null;
            if (s == null)
                ack.err_code = Err.NotFound;
            else if (Rules.Now() < s.end_flog_time)
                ack.err_code = Err.Limit;
            else
            {
                s.end_flog_time = Rules.Now() + Tables.Constant(EServerIntegerConstants.SIC_FlogCD);
                SendSlaveData();
            }
            Send(ack);
        }

        void OnCollect(CGCollectReq req)
        {
            // Collects each servant's income since its count began (formula.lua slave.get_income,
            // as the client counts it: the hero's level a second, more while flogged, up to the end
            // of the role's own servitude), then counts anew.
            GCCollectAck ack = new GCCollectAck();
            uint now = Rules.Now();
            uint coin = 0;
            foreach (PBMySlaver s in account.Slaves)
                coin += s.cur_income + Rules.SlaveIncome(HeroLevel, s.start_cal_income_time, s.end_flog_time, account.Master != 0 ? account.MasterUntil : 0, now);
            if (coin == 0)
                ack.err_code = Err.NotFound;
            else
            {
                foreach (PBMySlaver s in account.Slaves)
                {
                    s.cur_income = 0;
                    s.start_cal_income_time = now;
                }
                account.SlaveIncome = (account.SlaveIncomeDay == Rules.TodayStart() ? account.SlaveIncome : 0) + coin;
                account.SlaveIncomeDay = Rules.TodayStart();
                ack.loot = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, coin));
                SendSlaveData();
            }
            Send(ack);
        }

        void OnGainst(CGGainstReq req)
        {
            // The servant's rock-paper-scissors against its master, while held, a few times a day
            // (constant 31010), each after the cd of the one before (constant 31005): the master's
            // hand is random, and a won round frees the role (result 1).
            GCGainstAck ack = new GCGainstAck();
            uint now = Rules.Now();
            if (account.Master == 0 || now >= account.MasterUntil)
                ack.err_code = Err.NotFound;
            else if (account.Gainsts.FindAll(t => t >= Rules.TodayStart()).Count >= Tables.Constant(EServerIntegerConstants.SIC_GainstNum)
                || (account.Gainsts.Count > 0 && now < account.Gainsts[account.Gainsts.Count - 1] + Tables.Constant(EServerIntegerConstants.SIC_GainstCD)))
                ack.err_code = Err.Limit;
            else
            {
                account.Gainsts.Add(now);
                ack.result = (uint)random.Next(2);
                ack.loot = new PBLootReward();
            }
            // The answer goes first: the client shows the round against the master it still holds.
            Send(ack);
            if (ack.err_code == Err.Ok)
            {
                if (ack.result == 1)
                    account.Master = 0;
                SendSlaveData();
            }
        }

        void OnSlaveMsg(CGSlaveMsgReq req)
        {
            // The messages: one line per servant held.
            GCSlaveMsgNtf ntf = new GCSlaveMsgNtf();
            ntf.msg = new PBSlaveMsgDB();
            for (int i = 0; i < account.Slaves.Count; ++i)
            {
                PBSlaveMsgUnit unit = new PBSlaveMsgUnit();
                unit.id = (uint)i + 1;
                unit.msg = account.Slaves[i].nick;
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
            // The free flips: the entry of constant array 1801 for the days logged in a row.
            List<uint> flips = Tables.ConstantList(1801);
            uint days = Math.Max(1, Int(ERoleIntVars.RV_INT_SuccessiveDays));
            GCGetLoginRaffleLootAck ack = new GCGetLoginRaffleLootAck();
            ack.pos = req.pos;
            if (Role.login_raffle.reward_pos.Contains(req.pos))
                ack.err_code = Err.Limit;
            else if (Role.login_raffle.reward_pos.Count >= flips[(int)Math.Min(days, flips.Count) - 1])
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

        /// <summary>A new board: the pool's prizes, each graded by its place from the grand prize
        /// (the last) down, five grades at most; shuffled unless it is the first.</summary>
        void FillGambleBoard(bool shuffle)
        {
            account.GambleBoard.Clear();
            account.GambleGrades.Clear();
            account.GambleOpened.Clear();
            account.GambleShown.Clear();
            int n = Ids.GamblePool.GetLength(0);
            for (int i = 0; i < n; ++i)
            {
                account.GambleBoard.Add(Rules.ItemLoot(Ids.GamblePool[i, 0], Ids.GamblePool[i, 1]));
                account.GambleGrades.Add((uint)Math.Min(5, n - i));
            }
            for (int i = n - 1; shuffle && i > 0; --i)
            {
                int j = random.Next(i + 1);
                PBLootReward t = account.GambleBoard[i];
                account.GambleBoard[i] = account.GambleBoard[j];
                account.GambleBoard[j] = t;
                uint g = account.GambleGrades[i];
                account.GambleGrades[i] = account.GambleGrades[j];
                account.GambleGrades[j] = g;
            }
        }

        void SendGambleRaffle()
        {
            if (account.GambleBoard.Count == 0)
                FillGambleBoard(false);
            GCGambleRaffleAck ack = new GCGambleRaffleAck();
            ack.loots.AddRange(account.GambleBoard);
            ack.cost_gold1 = Ids.GambleGold[0];
            ack.cost_gold2 = Ids.GambleGold[1];
            ack.cost_gold3 = Ids.GambleGold[2];
            ack.day_refresh_times = 0;
            ack.extract_free_times = Math.Min(Daily(ERoleDailyVars.RV_DAILY_GambleRaffleExtractTimes), Tables.Constant(EServerIntegerConstants.SIC_GambleRaffleFreeExtractTimes));
            ack.index.AddRange(account.GambleOpened);
            ack.show_pos.AddRange(account.GambleShown);
            ack.big_loot = account.GambleBoard[account.GambleGrades.IndexOf(1)];
            Send(ack);
        }

        void OnGambleRaffleGo(CGGambleRaffleGoReq req)
        {
            // Draws an unopened prize at random for the shown position; the day's free draws
            // (constant 10006) come first, then the n-th draw of the day costs GambleGold[n] (the
            // last tier after that), as the client shows from today's draws in its daily var. A
            // board gives three draws.
            if (account.GambleBoard.Count == 0)
                FillGambleBoard(false);
            GCGambleRaffleGoAck ack = new GCGambleRaffleGoAck();
            ack.show_pos = req.show_pos;
            int n = account.GambleOpened.Count;
            if (n >= Ids.GambleGold.Length || account.GambleShown.Contains(req.show_pos))
                ack.err_code = Err.Limit;
            else
            {
                uint today = Daily(ERoleDailyVars.RV_DAILY_GambleRaffleExtractTimes);
                ack.err_code = today < Tables.Constant(EServerIntegerConstants.SIC_GambleRaffleFreeExtractTimes) ? Err.Ok : Pay(0, Ids.GambleGold[Math.Min(today, Ids.GambleGold.Length - 1)]);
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
                PBGambleRaffleWinInfo win = new PBGambleRaffleWinInfo();
                win.nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick);
                win.loot = prize;
                win.grade = account.GambleGrades[(int)ack.index];
                win.times = Rules.Now();
                account.GambleWins.Add(win);
            }
            Send(ack);
        }

        void OnGambleRaffleRefresh(CGGambleRaffleRefreshReq req)
        {
            // A new, shuffled board: free once the board's three draws are made (the client calls
            // it free then), else for the gold of constant 10005.
            GCGambleRaffleRefreshAck ack = new GCGambleRaffleRefreshAck();
            ack.err_code = account.GambleOpened.Count >= Ids.GambleGold.Length ? Err.Ok : Pay(0, Tables.Constant(EServerIntegerConstants.SIC_GambleRaffleRefreshCost));
            if (ack.err_code == Err.Ok)
            {
                FillGambleBoard(true);
                ack.loots.AddRange(account.GambleBoard);
            }
            Send(ack);
        }

        void OnWorldGambleRaffleInfo(CGWorldGambleRaffleInfoReq req)
        {
            // The winners: only this role plays here.
            GCWorldGambleRaffleInfoAck ack = new GCWorldGambleRaffleInfoAck();
            ack.infos.AddRange(account.GambleWins);
            Send(ack);
        }

        #endregion
    }
}
