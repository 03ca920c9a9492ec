using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// Activity jobs (arena and its points shop, black-market exchange, inn summon), each driven from
    /// the main menu through the Player and the server stand-in, read from what `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class ActivityJobTests
    {
        public ActivityJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// The arena lists the rivals around the hero's rank, the one a place above
        /// at rank 50; beating that rival costs 2 energy and one of the day's 5 challenges, takes
        /// its place and earns points, of which the points shop then spends the price of its row
        /// on two exp pills.
        /// </summary>
        [Fact]
        public void ArenaChallengeTakesTheRivalsPlaceAndItsPointsBuyFromTheShop()
        {
            using (StartAtMainMenu())
            {
                EnterNpc("rowRight/arena");
                string screen = RunUntil(s => Regex.IsMatch(s, @"015LunJian\(Clone\)/rankList/grid/\S+/name  label ""Rival A"""));
                Assert.Contains("015LunJian(Clone)/rank  label \"51\"", screen);
                Assert.Contains("015LunJian(Clone)/challengetimes  label \"Challenges left: 5/5\"", screen);
                string rival = RowOf(screen, "  label \"Rival A\"", "015LunJian(Clone)/rankList/grid/");
                Assert.Contains(rival + "/myRank/rank  label \"Rank 50\"", screen);

                Click(rival + "/challenge");
                RunUntil(s => s.Contains("024ZhanDouShengLi(Clone)/bg/exit  button"));
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                screen = RunUntil(s => s.Contains("015LunJian(Clone)/rank  label \"50\"") && !s.Contains("024ZhanDouShengLi(Clone)"));
                Assert.Contains("015LunJian(Clone)/challengetimes  label \"Challenges left: 4/5\"", screen);
                Assert.Contains("015LunJian(Clone)/vigor  label \"48/50\"", screen);

                // The win's points as the client holds them, and the price of the pills' row
                // (sword_exchange.txt 1).
                uint points = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_SwordArenaIntegral);
                uint price = ConfigInstance.Instance().GetAllExchangeList()[1].exchangeScore;
                Assert.True(points >= price);
                Click("015LunJian(Clone)/reward");
                screen = RunUntil(s => s.Contains("015LunJian_LinJiang(Clone)/score  label \"" + points + "\"") && s.Contains("Exp Pill"));
                string pill = RowOf(screen, "  label \"[000000]Exp Pill\"", "015LunJian_LinJiang(Clone)/reward/grid/");
                Assert.Contains(pill + "/exchange  button", screen);
                Assert.DoesNotContain(pill + "/exchange  button (disabled)", screen);
                Click(pill + "/exchange");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)"));
                Assert.Contains("015LunJian_LinJiang(Clone)/score  label \"" + (points - price) + "\"", screen);
                Assert.Contains(pill + "/exchangeNum  label \"Left today: 4/5\"", screen);
                Assert.Contains("/num  label \"2\"", screen.Substring(screen.IndexOf("060HuoDeDaoJu(Clone)")));

                // Opened again, the shop shows the exchanges the server counts against each row's
                // limit (sword_exchange.txt: five a day of the pills).
                Click("060HuoDeDaoJu(Clone)/closeBtn");
                Click("015LunJian_LinJiang(Clone)/closeBtn");
                RunUntil(s => !s.Contains("015LunJian_LinJiang(Clone)"));
                Click("015LunJian(Clone)/reward");
                screen = RunUntil(s => s.Contains("015LunJian_LinJiang(Clone)/score  label \"" + (points - price) + "\"") && s.Contains("Exp Pill"));
                pill = RowOf(screen, "  label \"[000000]Exp Pill\"", "015LunJian_LinJiang(Clone)/reward/grid/");
                Assert.Contains(pill + "/exchangeNum  label \"Left today: 4/5\"", screen);
            }
        }

        /// <summary>
        /// The bag's exp pills lead to the black market, which says where they drop and takes
        /// three of them for a treasure box (its desc tab lists every exchange, what it takes and
        /// gives); the exchange progress the server then gives makes the open market offer the
        /// next exchange.
        /// </summary>
        [Fact]
        public void BlackMarketExchangesThreePillsForATreasureBox()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/bagBtn");
                string screen = RunUntil(s => s.Contains("label \"[000000]Exp Pill[-]\""));
                string pill = RowOf(screen, "  label \"[000000]Exp Pill[-]\"", "001BeiBao(Clone)/items/grid/");
                Assert.Contains(pill + "/num  label \"10\"", screen);
                Assert.Contains(pill + "/use/btnName  label \"Exchange\"", screen);
                Click(pill + "/use");
                RunUntil(s => s.Contains("062NPC_DuiHuaKuang(Clone)/enter  button"));
                Click("062NPC_DuiHuaKuang(Clone)/enter");
                screen = RunUntil(s => s.Contains("069HeiShiShangRen_Res(Clone)/item1/Name  label \"Exp Pill\""));
                Assert.Contains("069HeiShiShangRen_Res(Clone)/exchange  button", screen);
                Assert.Contains("069HeiShiShangRen_Res(Clone)/item2/Name  label \"Treasure Box\"", screen);
                Assert.Equal("Exp Pill drops from Young Blade at Bamboo Forest.", Label(screen, "069HeiShiShangRen_Res(Clone)/desc"));
                // The desc tab lists exchange.txt's exchanges in order: what each takes and gives.
                Click("069HeiShiShangRen(Clone)/tabs/desc");
                const string Desc = "070QiMiBao(Clone)/list/grid/";
                screen = RunUntil(s => s.Contains(Desc + "exchange 1/get"));
                Assert.Equal("The trader takes the items he names for his reward, one exchange after another; each exchange says where its items drop.", Label(screen, "070QiMiBao(Clone)/desc"));
                Assert.Equal("Exp Pill", Label(screen, Desc + "exchange 0/need"));
                Assert.Equal("3", Label(screen, Desc + "exchange 0/num"));
                Assert.Equal("Treasure Box", Label(screen, Desc + "exchange 0/get"));
                Assert.Equal("Star Stone", Label(screen, Desc + "exchange 1/need"));
                Assert.DoesNotContain("069HeiShiShangRen_Res(Clone)/exchange  button", screen);
                Click("069HeiShiShangRen(Clone)/tabs/exchange");
                RunUntil(s => s.Contains("069HeiShiShangRen_Res(Clone)/exchange  button"));

                Click("069HeiShiShangRen_Res(Clone)/exchange");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward/grid"));
                Assert.Contains("/name  label \"[148805]Treasure Box[-]\"", screen);
                Assert.Equal(7u, HeroData.Instance.GetItem(5001));
                screen = RunUntil(s => s.Contains("069HeiShiShangRen_Res(Clone)/item1/Name  label \"Star Stone\""));
                Assert.Contains("069HeiShiShangRen_Res(Clone)/exchange  button", screen);
            }
        }

        /// <summary>
        /// The middle inn asks one summon token a summon and ten for ten; the final inn's daily
        /// free summon (inn.txt: one a day, then two days' wait) shows a warrior for no gold; the
        /// inn then counts down its wait and asks 100 gold, and its first paid summon gives the
        /// purple disciple its tip promised (unless the free one did, which turns the tip); ten
        /// summons then take the rest of the gold and bring the held warriors as their souls.
        /// </summary>
        [Fact]
        public void InnSummonIsFreeOnceThenPaidForThePurpleDisciple()
        {
            using (StartAtMainMenu())
            {
                string purple = Consts.ItemQualityColorStr[data.EItemQuality.IQ_PURPLE];
                EnterNpc("lineDown/kezhanBtn");
                string screen = RunUntil(s => s.Contains("066KeZhan(Clone)/highQuality/03HireBtn  button"));
                Assert.Equal("Free: 1/1", Label(screen, "066KeZhan(Clone)/highQuality/02NotInCD/01NotInCDLabel"));
                Assert.Equal("First paid summon gives a purple disciple.", Label(screen, "066KeZhan(Clone)/highQuality/YBSC_Label"));
                Assert.Contains("066KeZhan(Clone)/mygold  label \"1000\"", screen);
                Click("midQuality/03HireBtn");
                screen = RunUntil(s => s.Contains("066KeZhan_Res(Clone)/once  button"));
                Assert.Contains("066KeZhan_Res(Clone)/onceCost  label \"1\"", screen);
                Assert.Contains("066KeZhan_Res(Clone)/tenTimesCost  label \"10\"", screen);
                Click("066KeZhan_Res(Clone)/close");
                RunUntil(s => !s.Contains("066KeZhan_Res(Clone)"));
                Click("highQuality/03HireBtn");
                RunUntil(s => s.Contains("066KeZhan_Res(Clone)/once  button"));
                Click("066KeZhan_Res(Clone)/once");
                screen = RunUntil(s => s.Contains("030DiZiZhanShi(Clone)/dizi/name  label \"["));
                string free = Label(screen, "030DiZiZhanShi(Clone)/dizi/name");
                Assert.Contains("066KeZhan(Clone)/mygold  label \"1000\"", screen);

                Click("030DiZiZhanShi(Clone)/closeBtn");
                screen = RunUntil(s => !s.Contains("030DiZiZhanShi(Clone)") && s.Contains("highQuality/01InCD/04TimeLabel  label \"47:59:"));
                Assert.Equal("100", Label(screen, "066KeZhan(Clone)/highQuality/04Gold/02GoldLabel"));
                // A purple card counts (RV_INT_BlueInnSummonGotPurpleCardTimes): the tip then
                // counts the summons to the next one (fake_random.txt 10 credits a summon of 100).
                string tip = Label(screen, "066KeZhan(Clone)/highQuality/YBSC_Label");
                Assert.Equal(free.StartsWith(purple) ? "A purple disciple within 10 summons" : "First paid summon gives a purple disciple.", tip);
                Click("highQuality/03HireBtn");
                RunUntil(s => s.Contains("066KeZhan_Res(Clone)/once  button"));
                Click("066KeZhan_Res(Clone)/once");
                screen = RunUntil(s => s.Contains("030DiZiZhanShi(Clone)/dizi/name  label \"[") && s.Contains("066KeZhan(Clone)/mygold  label \"900\""));
                string paid = Label(screen, "030DiZiZhanShi(Clone)/dizi/name");
                if (!free.StartsWith(purple))
                    Assert.StartsWith(purple, paid);
                // After a purple free summon the paid one draws from all cards: a purple card starts
                // the credits anew, another adds its 10.
                Assert.Equal(paid.StartsWith(purple) ? "A purple disciple within 10 summons" : "A purple disciple within 9 summons",
                    Label(screen, "066KeZhan(Clone)/highQuality/YBSC_Label"));

                // Ten summons (inn.txt: 900 gold) show ten cards; a warrior held already comes as
                // its souls (warrior.txt: 20 of its 精华ID).
                Click("030DiZiZhanShi(Clone)/closeBtn");
                RunUntil(s => !s.Contains("030DiZiZhanShi(Clone)"));
                Click("highQuality/03HireBtn");
                screen = RunUntil(s => s.Contains("066KeZhan_Res(Clone)/tenTimes  button"));
                Assert.Equal("900", Label(screen, "066KeZhan_Res(Clone)/tenTimesCost"));
                Click("066KeZhan_Res(Clone)/tenTimes");
                screen = RunUntil(s => s.Contains("066KeZhan_Res_Ani(Clone)/cards/card9/Name"));
                string soul = Regex.Match(screen, @"(\S*066KeZhan_Res_Ani\(Clone\)/cards/card\d)/Name  label ""\w[\w ]* Soul""").Groups[1].Value;
                Assert.Equal("20", Label(screen, soul + "/Num"));
                Assert.Contains("066KeZhan(Clone)/mygold  label \"0\"", screen);
            }
        }

        /// <summary>
        /// From the adventure hub the wrest slot lists the slots of the hero's area, a rival
        /// in each but the safe one; beating the rival in the second slot, at one of the day's 3
        /// challenges, puts the hero there with the leave button. Leaving pays the slot's income
        /// (wrest_slot.txt: loot 21, 200 coins, for the minute begun there) and frees the slot; the
        /// next listing counts it in the total reward.
        /// </summary>
        [Fact]
        public void WrestSlotWonFromARivalShowsTheHeroInIt()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("/btn/name  label \"Wrest slot\""));
                Click(Regex.Match(screen, @"011QiYu\(Clone\)/list/grid/adventure \d+/btn(?=/name  label ""Wrest slot"")").Value);
                RunUntil(s => s.Contains("011QiYu_07DaZhanLuanShiGu(Clone)/challenge  button"));
                Click("011QiYu_07DaZhanLuanShiGu(Clone)/challenge");
                const string slot = "011QiYu_07DaZhanLuanShiGu_01(Clone)/slotList/grid/page1/01/Child/";
                const string times = "011QiYu_07DaZhanLuanShiGu_01(Clone)/times  label ";
                // The slots are filled as the reply comes, the day's challenges on the next frame.
                screen = RunUntil(s => s.Contains(slot + "Item/bg/Item/Label01  label \"Rival A\"") && s.Contains(times + "\"3"));
                Assert.Contains(slot + "Button/Label  label \"Occupy\"", screen);
                Assert.Contains(times + "\"3/3\"", screen);

                Click(slot + "Button");
                RunUntil(s => s.Contains("024ZhanDouShengLi(Clone)/bg/exit  button"));
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                screen = RunUntil(s => s.Contains(slot + "Item/bg/Item/Label01  label \"Hero\""));
                Assert.Contains(slot + "Button/Label  label \"Leave\"", screen);
                Assert.Contains(times + "\"2/3\"", screen);
                // Another player taking the third slot leaves the hero seated in the second.
                Deal("protocol.GCWrestSlotRewardNtf", new protocol.GCWrestSlotRewardNtf { id = 3, role_id = 20001 });
                screen = RunUntil(s => s.Contains("page1/02/Child/Item/bg/Item/Label01  label \"Rival A\""));
                Assert.Contains(slot + "Button/Label  label \"Leave\"", screen);
                Assert.DoesNotContain("page1/02/Child/Button", screen);

                uint coins = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin);
                Click(slot + "Button");
                screen = RunUntil(s => s.Contains(slot + "Button/Label  label \"Occupy\"")
                    && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin) == coins + 200);
                Assert.DoesNotContain(slot + "Item/bg/Item/Label01  label \"Hero\"", screen);
                RunUntil(s => s.Contains("011QiYu_07DaZhanLuanShiGu_01(Clone)/totalreward  label \"Coins200\""));
            }
        }
        /// <summary>
        /// An empty worker slot lists the free players; capturing one (the server's fight
        /// decides, the hands only show it) shows the win and puts the worker in the slot; the
        /// header counts the workers held and taken today against what VIP 0 allows; flogging
        /// the worker shows the success with its name and the income it adds, pays nothing and
        /// starts the flog cd of constant 31004 (an hour). The my-info page shows the role, the
        /// worker's message and the
        /// master who holds the role; a round against him (the master's hand is random) frees the
        /// role when won, and else waits out the cd of constant 31005 (ten minutes).
        /// </summary>
        [Fact]
        public void SlaverCapturesFlogsAndRebelsByTheConstants()
        {
            using (StartAtMainMenu())
            {
                // The login's slave data in: a panel opened as it lands, before its own start,
                // draws no tab.
                RunUntil(s => HeroData.Instance.mSlaveData != null);
                Click("rowRight/slave");
                string screen = RunUntil(s => Regex.IsMatch(s, @"071NuLi_MineList\(Clone\)/list/grid/\S+/getBtn  button"));
                Assert.Equal("VIP 0: servants 0/1, taken today 0/2", Label(screen, "071NuLi_MineList(Clone)/hasGetTimes"));
                Click(Regex.Match(screen, @"071NuLi_MineList\(Clone\)/list/grid/\S+/getBtn(?=  button)").Value);
                screen = RunUntil(s => Regex.IsMatch(s, @"071NuLi_FreeList\(Clone\)/list/grid/\S+/name  label ""Rival A"""));
                Click(RowOf(screen, "  label \"Rival A\"", "071NuLi_FreeList(Clone)/list/grid/") + "/getBtn");
                RunUntil(s => s.Contains("071NuLi_CaiQuan(Clone)/item1  button"));
                Click("071NuLi_CaiQuan(Clone)/item1");
                // The result taps away once its badge has shown.
                screen = RunUntil(s => s.Contains("071NuLi_CaiQuan02_Ani(Clone)/01/01  sprite NuLi_Sheng") && s.Contains("071NuLi_CaiQuan02(Clone)  button"));
                Assert.Contains("071NuLi_CaiQuan02(Clone)/otherName  label \"Rival A\"", screen);
                Assert.Contains("071NuLi_CaiQuan02(Clone)/mySelect  sprite NuLi_ST", screen);
                Assert.Contains("071NuLi_CaiQuan02(Clone)/otherSelect  sprite NuLi_JD", screen);

                Click("071NuLi_CaiQuan02(Clone)");
                screen = RunUntil(s => !s.Contains("071NuLi_FreeList(Clone)") && !s.Contains("071NuLi_CaiQuan02(Clone)")
                    && Regex.IsMatch(s, @"071NuLi_MineList\(Clone\)/list/grid/\S+/nick  label ""[^""]+"""));
                Assert.Equal("Rival A", Regex.Match(screen, @"071NuLi_MineList\(Clone\)/list/grid/\S+/nick  label ""([^""]*)""").Groups[1].Value);
                Assert.Equal("VIP 0: servants 1/1, taken today 1/2", Label(screen, "071NuLi_MineList(Clone)/hasGetTimes"));

                uint coins = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin);
                string worker = RowOf(screen, "  label \"Rival A\"", "071NuLi_MineList(Clone)/list/grid/");
                Click(worker + "/flogBtn");
                screen = RunUntil(s => s.Contains("071NuLi_bianchi_ani02(Clone)/desc") && s.Contains(worker + "/flogBtn  button (disabled)"));
                Assert.Equal("Success", Label(screen, "071NuLi_bianchi_ani02(Clone)/title"));
                // The flog raises the income by constant 31008 (1000 in 10000) while its cd lasts.
                Assert.Equal("Whipped Rival A: income +10%.", Label(screen, "071NuLi_bianchi_ani02(Clone)/desc"));
                // The hero's level (1) a second, shown a minute.
                Assert.Equal("60", Label(screen, worker + "/getmin"));
                RunUntil(s => s.Contains(worker + "/flogCD  label \"Whip in 59:"));
                Assert.Equal(coins, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin));

                Click("071NuLi(Clone)/tabs/myInfo");
                screen = RunUntil(s => s.Contains("071NuLi_Res03_") && s.Contains("071NuLi_MyInfo(Clone)/mine/gainst  button")
                    && Regex.IsMatch(s, @"071NuLi_MyInfo\(Clone\)/ownner/ownnerNick  label ""[^""]+"""));
                Assert.Equal("Hero", Label(screen, "071NuLi_MyInfo(Clone)/mine/nick"));
                Assert.Equal("Rival A", Regex.Match(screen, @"071NuLi_MyInfo\(Clone\)/msg/grid/\S+  label ""([^""]*)""").Groups[1].Value);
                Assert.Equal("Rival C", Label(screen, "071NuLi_MyInfo(Clone)/ownner/ownnerNick"));
                Click("071NuLi_MyInfo(Clone)/mine/gainst");
                RunUntil(s => s.Contains("071NuLi_CaiQuan(Clone)/item2  button"));
                Click("071NuLi_CaiQuan(Clone)/item2");
                RunUntil(s => s.Contains("071NuLi_CaiQuan02(Clone)  button"));
                Click("071NuLi_CaiQuan02(Clone)");
                screen = RunUntil(s => s.Contains("071NuLi_MyInfo(Clone)/mine/cd  label \"09:")
                    || (!s.Contains("071NuLi_MyInfo(Clone)/ownner") && !s.Contains("071NuLi_MyInfo(Clone)/mine/gainst")));
                Assert.Equal(screen.Contains("071NuLi_MyInfo(Clone)/ownner"), HeroData.Instance.mSlaveData.slaveholder_roleid == 20003);
            }
        }
    }
}
