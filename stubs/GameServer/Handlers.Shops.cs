// Stand-in for the game's game server: the store, gift packs, fast buy, recharge (billing always
// answers unpaid), exchanges, the inn, gift codes and mail.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace GameServerStandIn
{
    partial class GameSession
    {
        void RegisterShops()
        {
            On<CGGetStoreConfigReq>(OnGetStoreConfig);
            On<CGBuyReq>(OnBuy);
            On<CGGetGiftReq>(OnGetGift);
            On<CGFastBuyReq>(OnFastBuy);
            On<CGGetRechargeOptionListReq>(OnRechargeOptions);
            On<CGGetRechargeBillnoReq>(req => { GCGetRechargeBillnoAck ack = new GCGetRechargeBillnoAck(); ack.pay_id = req.pay_id; ack.billno = "B" + account.NextBill++; Send(ack); });
            On<CGGetOtherBillStatusReq>(req => { GCGetOtherBillStatusAck ack = new GCGetOtherBillStatusAck(); ack.billno = req.billno; ack.err_code = Err.Unpaid; Send(ack); });
            On<CGGetRechargeResultReq>(req => { GCGetRechargeResultAck ack = new GCGetRechargeResultAck(); ack.billno = req.billno; ack.err_code = Err.Unpaid; Send(ack); });
            On<CGExchangeReq>(OnExchange);
            On<CGSwordExchangeInfosReq>(OnSwordExchangeInfos);
            On<CGSwordExchangeReq>(OnSwordExchange);
            On<CGFreeInnSummonReq>(req => { GCFreeInnSummonAck ack = new GCFreeInnSummonAck(); ack.id = req.id; PBLootReward r; ack.err_code = Summon(req.id, true, out r); ack.reward = r; Send(ack); });
            On<CGPayInnSummonReq>(req => { GCPayInnSummonAck ack = new GCPayInnSummonAck(); ack.id = req.id; PBLootReward r; ack.err_code = Summon(req.id, false, out r); ack.reward = r; Send(ack); });
            On<CGSeriesInnSummonReq>(OnSeriesInnSummon);
            On<CGGetCdKeyGiftReq>(OnGetCdKeyGift);
            On<CGPeekMailGiftReq>(OnPeekMailGift);
            On<CGGetMailGiftReq>(OnGetMailGift);
        }

        void OnGetStoreConfig(CGGetStoreConfigReq req)
        {
            GCGetStoreConfigAck ack = new GCGetStoreConfigAck();
            ack.settings = new PBStoreSettiingsDB();
            foreach (Offer o in Ids.StoreGoods)
            {
                PBStoreSetting s = new PBStoreSetting();
                s.goods_id = o.Id;
                s.goods = Rules.ItemLoot(o.Template, o.Num);
                s.cost_type = (uint)(o.Gold ? EConsumptionParams.CP_Gold : EConsumptionParams.CP_Coin);
                s.money = o.Price;
                ack.settings.settings.Add(s);
            }
            Send(ack);
        }

        void OnBuy(CGBuyReq req)
        {
            GCBuyAck ack = new GCBuyAck();
            Offer o = Rules.FindOffer(Ids.StoreGoods, req.order_id);
            uint num = Math.Max(1, req.num);
            ack.err_code = o == null ? Err.NotFound : Pay(o, num);
            if (ack.err_code == Err.Ok)
                ack.loot = Give(Loot(o.Template, o.Num * num));
            Send(ack);
        }

        void OnGetGift(CGGetGiftReq req)
        {
            // Each gift pack (gift.txt) once, for its consumption row (its price, and the level,
            // VIP level or login days it asks), giving its loot.
            GCGetGiftAck ack = new GCGetGiftAck();
            ack.id = req.id;
            Row gift = Tables.Find("gift", req.id);
            if (gift == null)
                ack.err_code = Err.NotFound;
            else if (Role.have_buy_gift_ids.have_buy_gift_id.Contains(req.id))
                ack.err_code = Err.Limit;
            else
                ack.err_code = Consume(gift["消耗表ID"]);
            if (ack.err_code == Err.Ok)
            {
                Role.have_buy_gift_ids.have_buy_gift_id.Add(req.id);
                ack.loot_reward = Give(LootOf(gift["lootID"]));
            }
            Send(ack);
        }

        void OnFastBuy(CGFastBuyReq req)
        {
            // The n-th buy of a kind today: energy and slot tries as their fast_buy.txt row says
            // (the row of its type with the most times not above today's buys: its consumption row
            // and what it gives); stamina 20 * n gold for 60, coins 10 * n gold for 10000, an arena
            // challenge 10 * n gold for one more; a stage's wins 10 * n gold for 3 more, n counted
            // for that stage (param[0]), as formula.lua calc_price.* tells the client.
            GCFastBuyAck ack = new GCFastBuyAck();
            ack.fast_buy_type = req.fast_buy_type;
            uint n;
            account.FastBuys.TryGetValue(req.fast_buy_type, out n);
            n++;
            EFastBuyType type = (EFastBuyType)req.fast_buy_type;
            Row d = req.param.Count > 0 ? Tables.Find("dungeon", req.param[0]) : null;
            bool killTimes = type == EFastBuyType.FastBuy_NormalInstanceMonsterKillTimes || type == EFastBuyType.FastBuy_HardInstanceMonsterKillTimes
                || type == EFastBuyType.FastBuy_HeroInstanceMonsterKillTimes;
            Row row = null;
            foreach (Row r in Tables.Rows("fast_buy"))
            {
                if (r["buyType"] == req.fast_buy_type && r["times"] <= n - 1 && (row == null || r["times"] > row["times"]))
                    row = r;
            }
            if (type == EFastBuyType.FastBuy_AuthenticAir || type == EFastBuyType.FastBuy_WrestSlotTimes)
                ack.err_code = row == null ? Err.NotFound : Consume(row["consumptionId"]);
            else if (type == EFastBuyType.FastBuy_ActionForce)
                ack.err_code = Pay(0, 20 * n);
            else if (type == EFastBuyType.FastBuy_Coins || type == EFastBuyType.FastBuy_HeroIslandIncLimit)
                ack.err_code = Pay(0, 10 * n);
            else if (killTimes)
                ack.err_code = d == null ? Err.NotFound : Pay(0, 10 * (StageBuyTimes(d) + 1));
            else
                ack.err_code = Err.NotFound;
            if (ack.err_code == Err.Ok)
            {
                account.FastBuys[req.fast_buy_type] = n;
                // The client prices the next buy from today's count in the role's daily vars.
                if (type == EFastBuyType.FastBuy_ActionForce)
                {
                    SetDaily(ERoleDailyVars.RV_DAILY_FastBuyActionForce, n);
                    Give(Rules.ParamLoot(EParamAwardType.PAT_ActionForce, 60));
                }
                else if (type == EFastBuyType.FastBuy_AuthenticAir)
                {
                    SetDaily(ERoleDailyVars.RV_DAILY_FastBuyAuthenticAir, n);
                    Give(Rules.ParamLoot(EParamAwardType.PAT_AuthenticAir, row["val"]));
                }
                else if (type == EFastBuyType.FastBuy_WrestSlotTimes)
                {
                    // The client counts the slot challenges left from the tries bought today.
                    SetDaily(ERoleDailyVars.RV_DAILY_WrestSlotFastBuyTime, n);
                    SetDaily(ERoleDailyVars.RV_DAILY_WrestSlotFastBuyAddTimes, Daily(ERoleDailyVars.RV_DAILY_WrestSlotFastBuyAddTimes) + row["val"]);
                }
                else if (type == EFastBuyType.FastBuy_Coins)
                {
                    SetDaily(ERoleDailyVars.RV_DAILY_FastBuyCoins, n);
                    Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 10000));
                }
                else if (type == EFastBuyType.FastBuy_HeroIslandIncLimit)
                    SetDaily(ERoleDailyVars.RV_DAILY_SwordArenaExtraBuyTimes, n);
                else
                {
                    PBInstance inst = InstanceOf(d["关卡类型"]);
                    PBInstanceMonsterAdditionKillTimes extra = inst.monster_additional_counts.Find(m => m.id == d["ID"]);
                    if (extra == null)
                    {
                        extra = new PBInstanceMonsterAdditionKillTimes();
                        extra.id = d["ID"];
                        inst.monster_additional_counts.Add(extra);
                    }
                    extra.additional_kill_times += 3;
                    extra.buy_times++;
                    GCSyncInstanceMonsterAdditionalKillCountNtf ntf = new GCSyncInstanceMonsterAdditionalKillCountNtf();
                    ntf.instance_type = d["关卡类型"];
                    ntf.id = d["ID"];
                    ntf.addtional_kill_count = extra.additional_kill_times;
                    ntf.buy_times = extra.buy_times;
                    Send(ntf);
                }
            }
            Send(ack);
        }

        /// <summary>Extra wins of a stage bought today, by which the client prices the next buy.</summary>
        uint StageBuyTimes(Row d)
        {
            PBInstanceMonsterAdditionKillTimes extra = InstanceOf(d["关卡类型"]).monster_additional_counts.Find(m => m.id == d["ID"]);
            return extra != null ? extra.buy_times : 0;
        }

        void OnRechargeOptions(CGGetRechargeOptionListReq req)
        {
            GCGetRechargeOptionListAck ack = new GCGetRechargeOptionListAck();
            for (int i = 0; i < Ids.RechargeOptions.GetLength(0); ++i)
            {
                PBRechargeSetting s = new PBRechargeSetting();
                s.pay_id = Ids.RechargeOptions[i, 0];
                s.gold = Ids.RechargeOptions[i, 1];
                s.price = Ids.RechargeOptions[i, 2];
                s.name = s.gold + " gold";
                s.first_gold = s.gold;
                ack.recharge_option_list.Add(s);
            }
            Send(ack);
        }

        void OnExchange(CGExchangeReq req)
        {
            // Only the exchange after the last one done (exchange.txt, in id order) is offered: it
            // takes its consumption row (composeId) and gives its loot.
            GCExchangeAck ack = new GCExchangeAck();
            Row next = Tables.Rows("exchange").Find(r => r["ID"] > Int(ERoleIntVars.RV_INT_ExchangeProgressId));
            ack.err_code = next == null || next["ID"] != req.id ? Err.NotFound : Consume(next["composeId"]);
            if (ack.err_code == Err.Ok)
            {
                SetInts((uint)ERoleIntVars.RV_INT_ExchangeProgressId, req.id);
                ack.reward = Give(LootOf(next["lootId"]));
            }
            Send(ack);
        }

        /// <summary>Times an arena exchange was made: today's for a daily one (限制类型 1), all for
        /// the others.</summary>
        uint SwordExchangedTimes(Row row)
        {
            List<uint> times;
            if (!account.SwordExchanged.TryGetValue(row["ID"], out times))
                return 0;
            return (uint)times.FindAll(t => row["限制类型"] != 1 || t >= Rules.TodayStart()).Count;
        }

        void OnSwordExchangeInfos(CGSwordExchangeInfosReq req)
        {
            GCSwordExchangeInfosAck ack = new GCSwordExchangeInfosAck();
            foreach (Row row in Tables.Rows("sword_exchange"))
                ack.exchange_ids.Add(new PBUIntPair { first = row["ID"], second = SwordExchangedTimes(row) });
            Send(ack);
        }

        void OnSwordExchange(CGSwordExchangeReq req)
        {
            // An exchange of sword_exchange.txt: its points for its loot, as many times as its
            // limit allows.
            GCSwordExchangeAck ack = new GCSwordExchangeAck();
            Row row = Tables.Find("sword_exchange", req.id);
            if (row == null)
                ack.err_code = Err.NotFound;
            else if (SwordExchangedTimes(row) >= row["兑换次数"])
                ack.err_code = Err.Limit;
            else if (account.ArenaPoints < row["消耗积分"])
                ack.err_code = Err.Failed;
            else
            {
                account.ArenaPoints -= row["消耗积分"];
                if (!account.SwordExchanged.ContainsKey(req.id))
                    account.SwordExchanged[req.id] = new List<uint>();
                account.SwordExchanged[req.id].Add(Rules.Now());
                SetInts((uint)ERoleIntVars.RV_INT_SwordArenaIntegral, account.ArenaPoints);
                ack.reward = Give(LootOf(row["兑换lootId"]));
            }
            Send(ack);
        }

        PBInnSummonTimesInfo InnInfo(uint id)
        {
            if (Role.inn_infos.last_reset_timestamp < Rules.TodayStart())
            {
                // A new day gives the free summons back.
                Role.inn_infos.last_reset_timestamp = Rules.TodayStart();
                foreach (PBInnSummonTimesInfo i in Role.inn_infos.infos)
                    i.daily_free_times = 0;
            }
            return Role.inn_infos.infos.Find(i => i.id == id);
        }

        /// <summary>A random card of those an inn summons: the item.txt cards that are warrior.txt
        /// warriors with a soul (the heroes have none; the other card rows picture these), so one
        /// held already comes as its souls. The final inn's first paid summon (the role var of its
        /// purple cards still 0, its "first paid summon" tip) draws from the purple ones, and so
        /// does the summon there that brings fake_random.txt 1002's credits to constant 1250; a
        /// purple card there starts the credits anew.</summary>
        PBLootReward InnCard(uint innId, bool free)
        {
            PBFakeRandomInfo credit = Role.fake_random_infos.infos.Find(f => f.type == 1002);
            if (credit == null)
                Role.fake_random_infos.infos.Add(credit = new PBFakeRandomInfo { type = 1002 });
            uint step = Tables.Find("fake_random", 1002)["creditPerTime"];
            bool purple = innId == 3 && ((!free && Int(ERoleIntVars.RV_INT_BlueInnSummonGotPurpleCardTimes) == 0)
                || credit.credits + step >= Tables.Constant(EServerIntegerConstants.SIC_InnSumonOneOfTenThousandCredits));
            List<Row> cards = Tables.Rows("item").FindAll(i =>
            {
                Row warrior = Tables.Find("warrior", i["ID"]);
                return (EItemType)i["物品类型"] == EItemType.IT_Card && warrior != null && warrior["精华ID"] != 0
                    && (!purple || i["品质"] == (uint)EItemQuality.IQ_PURPLE);
            });
            Row card = cards[random.Next(cards.Count)];
            if (card["品质"] == (uint)EItemQuality.IQ_PURPLE && innId == 3)
                AddInt(ERoleIntVars.RV_INT_BlueInnSummonGotPurpleCardTimes, 1);
            if (innId == 3)
            {
                credit.credits = card["品质"] == (uint)EItemQuality.IQ_PURPLE ? 0 : credit.credits + step;
                Send(new GCSynFakeRandomInfosNtf { fake_random_infos = Role.fake_random_infos });
            }
            return Give(Loot(card["ID"], 1));
        }

        /// <summary>One summon at an inn of inn.txt: free (its daily free times, once its free cd is
        /// over) or paid (its consumption row); a card of InnCard.</summary>
        uint Summon(uint innId, bool free, out PBLootReward reward)
        {
            reward = null;
            PBInnSummonTimesInfo info = InnInfo(innId);
            Row inn = Tables.Find("inn", innId);
            uint err;
            if (info == null || inn == null || (!free && inn["付费招揽一次消耗"] == 0))
                err = Err.NotFound;
            else if (free && (info.daily_free_times >= inn["最大每日免费招揽次数"] || Rules.Now() < info.last_free_timestamp + inn["免费CD"]))
                err = Err.Limit;
            else
                err = free ? Err.Ok : Consume(inn["付费招揽一次消耗"]);
            if (err != Err.Ok)
                return err;
            if (free)
            {
                info.daily_free_times++;
                info.last_free_timestamp = Rules.Now();
            }
            info.first_flag = 1;
            reward = InnCard(innId, free);
            GCInnSummonTimesInfoChangeNtf ntf = new GCInnSummonTimesInfoChangeNtf();
            ntf.infos = Role.inn_infos;
            Send(ntf);
            return Err.Ok;
        }

        void OnSeriesInnSummon(CGSeriesInnSummonReq req)
        {
            // Ten paid summons for the inn's ten-summon consumption row.
            GCSeriesInnsummonAck ack = new GCSeriesInnsummonAck();
            ack.id = req.id;
            Row inn = Tables.Find("inn", req.id);
            ack.err_code = inn == null || inn["付费招揽十次消耗"] == 0 ? Err.NotFound : Consume(inn["付费招揽十次消耗"]);
            if (ack.err_code == Err.Ok)
            {
                for (int i = 0; i < 10; ++i)
                    ack.reward.Add(InnCard(req.id, false));
            }
            Send(ack);
        }

        void OnGetCdKeyGift(CGGetCdKeyGiftReq req)
        {
            // Gift codes work once each; type 4 is a friend's invite code, once per role.
            GCGetCdKeyGiftAck ack = new GCGetCdKeyGiftAck();
            string code = (req.cd_key ?? string.Empty).Trim().ToUpperInvariant();
            uint item;
            if (req.cd_type == 4)
            {
                if (code.Length == 0 || code == GetString(ERoleStringVars.RV_STR_InviteCode).ToUpperInvariant())
                    ack.err_code = Err.NotFound;
                else if (GetString(ERoleStringVars.RV_STR_OtherInviteCode) != string.Empty)
                    ack.err_code = Err.Limit;
                else
                {
                    SetString(ERoleStringVars.RV_STR_OtherInviteCode, code);
                    // The settings panel turns its invite button off on this flag.
                    SetInts((uint)ERoleIntVars.RV_INT_InviteRewardGot, 1);
                    ack.reward = Give(Loot(Tables.Constant(EServerIntegerConstants.SIC_InviteCodeReward), 1));
                }
            }
            else if (!Ids.CdKeys.TryGetValue(code, out item))
                ack.err_code = Err.NotFound;
            else if (!account.UsedCdKeys.Add(code))
                ack.err_code = Err.Limit;
            else
                ack.reward = Give(Loot(item, 1));
            Send(ack);
        }

        void OnPeekMailGift(CGPeekMailGiftReq req)
        {
            GCPeekMailGiftAck ack = new GCPeekMailGiftAck();
            ack.gifts = new PBMailGifts();
            ack.gifts.gifts.AddRange(account.Mails);
            Send(ack);
        }

        void OnGetMailGift(CGGetMailGiftReq req)
        {
            GCGetMailGiftAck ack = new GCGetMailGiftAck();
            ack.id = req.id;
            PBMailGift mail = account.Mails.Find(m => m.id == req.id);
            if (mail == null)
                ack.err_code = Err.NotFound;
            else
            {
                account.Mails.Remove(mail);
                ack.mail_title = mail.name;
                ack.reward = Give(mail.reward);
            }
            Send(ack);
        }
    }
}
