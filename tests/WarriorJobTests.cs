using System.Collections.Generic;
using System.Text.RegularExpressions;
using data;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// Jobs on warriors, equipment and skills (soul recruit, strengthen, rebuild, skill upgrade,
    /// hero quality, stars, develop), each driven from the main menu through the Player and the
    /// server stand-in, read from what `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class WarriorJobTests
    {
        public WarriorJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// Thirty healer souls recruit the healer: the card shows the count against the cost,
        /// the recruit shows the new warrior, and the souls are spent.
        /// </summary>
        [Fact]
        public void SoulRecruitSpendsTheSoulsForTheWarrior()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/bagBtn");
                RunUntil(s => s.Contains("label \"[000000]Exp Pill[-]\""));
                Click("001BeiBao(Clone)/tabs/tab1");
                string screen = RunUntil(s => s.Contains("label \"[054c88]Healer Soul\""));
                string card = BagCard(screen, "name  label \"[054c88]Healer Soul\"");
                Assert.Equal("30/30", Label(screen, card + "/num"));
                Assert.Equal("Can recruit", Label(screen, card + "/composeNum"));

                Click(card + "/btn");
                screen = RunUntil(s => s.Contains("030DiZiZhanShi(Clone)/dizi/name  label \"["));
                Assert.Equal("[054c88]Healer[-]", Label(screen, "030DiZiZhanShi(Clone)/dizi/name"));
                Assert.NotNull(HeroData.Instance.GetWarriorById(2004));
                Assert.Equal(0u, HeroData.Instance.GetItem(8001));

                Click("030DiZiZhanShi(Clone)/closeBtn");
                RunUntil(s => !s.Contains("030DiZiZhanShi(Clone)") && !s.Contains("Healer Soul"));
            }
        }

        /// <summary>
        /// Equipment may be raised up to the hero's level: at level 2 (after an expert advice)
        /// the sword goes from level 1 to 2 for the 200 coins shown, and then the button stops.
        /// </summary>
        [Fact]
        public void EquipStrengthenRaisesTheLevelForCoinsUpToTheHeroLevel()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("label \"Expert advice\""));
                Click(Find(screen, @"011QiYu\(Clone\)/list/grid/adventure \d+", "/btn/name  label \"Expert advice\"") + "/btn");
                RunUntil(s => s.Contains("011QiYu_03GaoRenZhiDian(Clone)/exp  label \"Exp +100\""));
                Click("btnTrans/normalBtn");
                RunUntil(s => HeroData.Instance.HeroLevel == 2);
                Click("011QiYu(Clone)/closeBtn");

                Click("lineDown/equipBtn");
                screen = RunUntil(s => s.Contains("label \"[000000]Iron Sword\""));
                Click(BagCard(screen, "itemName  label \"[000000]Iron Sword\"") + "/use");
                screen = RunUntil(s => s.Contains("013Equip_QiangHua(Clone)/maxlv  label \"Max"));
                Assert.Equal("Level1", Label(screen, "013Equip_QiangHua(Clone)/lv"));
                Assert.Equal("Max level 2", Label(screen, "013Equip_QiangHua(Clone)/maxlv"));
                Assert.Equal("200", Label(screen, "013Equip_QiangHua(Clone)/cost"));
                Assert.Equal("100000", Label(screen, "013Equip_QiangHua(Clone)/gold"));

                Click("013Equip_QiangHua(Clone)/strengthenBtn");
                screen = RunUntil(s => s.Contains("013Equip_QiangHua(Clone)/lv  label \"Level2\""));
                Assert.Equal("99800", Label(screen, "013Equip_QiangHua(Clone)/gold"));
                Assert.Equal("To level 2", Label(screen, "Ani011_HeCheng(Clone)/Label"));
                Assert.Contains("013Equip_QiangHua(Clone)/strengthenBtn  button (disabled)", screen);
            }
        }

        /// <summary>
        /// The robe chosen on the rebuild page gives the sword the star its preview shows, and
        /// is gone from the list.
        /// </summary>
        [Fact]
        public void EquipRebuildSwallowsTheChosenEquipment()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/equipBtn");
                string screen = RunUntil(s => s.Contains("label \"[000000]Iron Sword\""));
                Click(BagCard(screen, "itemName  label \"[000000]Iron Sword\"") + "/use");
                RunUntil(s => s.Contains("013Equip_QiangHua(Clone)/itemName  label \"[000000]Iron Sword[-]\""));
                Click("013Equip(Clone)/tabs/rebuild");
                screen = RunUntil(s => s.Contains("013Equip_ChongZhu(Clone)/equiplist/grid/"));
                string robe = Find(screen, @"013Equip_ChongZhu\(Clone\)/equiplist/grid/Prefab/01Game/[^/ ]+", "/itemName  label \"[000000]Cloth Robe[-]\"");
                Assert.Equal("Exp +20", Label(screen, robe + "/prop"));
                Assert.Equal("0/20", Label(screen, "013Equip_ChongZhu(Clone)/exp/Label"));

                Click(robe);
                screen = StandInHost.Command("screen");
                string preview = Label(screen, "013Equip_ChongZhu(Clone)/aftertotalvalue");
                Assert.NotEqual(Label(screen, "013Equip_ChongZhu(Clone)/totalvalue"), preview);

                Click("013Equip_ChongZhu(Clone)/rebuild");
                screen = RunUntil(s => s.Contains("Ani011_HeCheng(Clone)/Label  label \"Rebuilt!\""));
                Assert.Equal(preview, Label(screen, "013Equip_ChongZhu(Clone)/totalvalue"));
                Assert.DoesNotContain("Cloth Robe", screen);
            }
        }

        /// <summary>
        /// The rebuild page's experience bar shows the progress toward the next star: the sword,
        /// with none of its 20 exp yet, shows an empty bar.
        /// </summary>
        [Fact]
        public void EquipRebuildBarShowsTheProgressTowardTheNextStar()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/equipBtn");
                string screen = RunUntil(s => s.Contains("label \"[000000]Iron Sword\""));
                Click(BagCard(screen, "itemName  label \"[000000]Iron Sword\"") + "/use");
                RunUntil(s => s.Contains("013Equip_QiangHua(Clone)/itemName  label \"[000000]Iron Sword[-]\""));
                Click("013Equip(Clone)/tabs/rebuild");
                screen = RunUntil(s => s.Contains("013Equip_ChongZhu(Clone)/exp/Label  label \"0/20\""));
                Assert.Matches(new Regex(@"013Equip_ChongZhu\(Clone\)/exp  slider 0$", RegexOptions.Multiline), screen);
            }
        }

        /// <summary>
        /// The worn palm strike shows its hit on the hero; the light step (a defence citta)
        /// shows its defence now and at the next level; swallowing the inner breath (200 exp)
        /// raises it (200 exp a level at quality 1) to level 2, as the preview said.
        /// </summary>
        [Fact]
        public void SkillUpgradeSwallowsTheChosenSkill()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/skillBtn");
                string screen = RunUntil(s => s.Contains("label \"[000000]Light Step\""));
                // The palm strike the hero wears hits with his 63 outer power at its full rate,
                // a tenth more at level 1.
                Assert.Equal("Damage:Front row/Row hit:69", Label(screen, BagCard(screen, "itemName  label \"[148805]Palm Strike\"") + "/price/worth"));
                Click(BagCard(screen, "itemName  label \"[000000]Light Step\"") + "/use");
                screen = RunUntil(s => s.Contains("019WuGongShengJi(Clone)/skillList/grid/"));
                Assert.Equal("1", Label(screen, "019WuGongShengJi(Clone)/xinxi/lv"));
                Assert.Equal("Defence30", Label(screen, "019WuGongShengJi(Clone)/xinxi/nowProp"));
                Assert.Equal("Defence35", Label(screen, "019WuGongShengJi(Clone)/xinxi/nextProp"));
                string breath = Find(screen, @"019WuGongShengJi\(Clone\)/skillList/grid/Prefab/01Game/[^/ ]+", "/skillName  label \"[148805]Inner Breath\"");
                Assert.Equal("Exp +200", Label(screen, breath + "/skillExp"));

                Click(breath + "/select");
                RunUntil(s => s.Contains("019WuGongShengJi(Clone)/xinxi/destLevel  label \"Lv.2\""));

                Click("019WuGongShengJi(Clone)/okBtn");
                screen = RunUntil(s => s.Contains("019WuGongShengJi(Clone)/xinxi/lv  label \"2\""));
                Assert.DoesNotMatch(@"019WuGongShengJi\(Clone\)/skillList/.*Inner Breath", screen);
            }
        }

        /// <summary>
        /// The hero (quality 3) takes the two quality stones shown and 2000 coins and becomes
        /// the quality 4 hero; the result shows the stats before and after, and the hero's card,
        /// at the top quality now, shows the max-quality mark in place of its button.
        /// </summary>
        [Fact]
        public void HeroQualityUpgradeSpendsTheStonesShown()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/warriorBtn");
                string screen = RunUntil(s => s.Contains("label \"[054c88]Hero\""));
                Click(BagCard(screen, "name  label \"[054c88]Hero\"") + "/btn");
                screen = RunUntil(s => s.Contains("068WanJia_LVup01(Clone)/num  label \"["));
                Assert.Equal("[00ff00]5[-]/2", Label(screen, "068WanJia_LVup01(Clone)/num"));
                uint price = HeroData.Instance.GetHeroWarrior().GetPrice();

                Click("068WanJia_LVup01(Clone)/useBtn");
                screen = RunUntil(s => s.Contains("068WanJia_LVup02(Clone)/props/prop5/Label03"));
                Assert.Contains("068WanJia_LVup02(Clone)/after/icon  sprite Texture02/02Itemsitem1005", screen);
                Assert.Equal(price.ToString(), Label(screen, "068WanJia_LVup02(Clone)/props/prop5/Label02"));
                Assert.Equal(HeroData.Instance.GetHeroWarrior().GetPrice().ToString(), Label(screen, "068WanJia_LVup02(Clone)/props/prop5/Label03"));
                Assert.Equal(3u, HeroData.Instance.GetItem(5004));
                Assert.Equal(98000u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));

                Click("068WanJia_LVup02(Clone)/closeBtn");
                screen = RunUntil(s => !s.Contains("068WanJia_LVup02(Clone)") && s.Contains("label \"[7a0588]Hero\""));
                string card = BagCard(screen, "name  label \"[7a0588]Hero\"");
                Assert.Contains(card + "/maxquality  sprite maxquality", screen);
                Assert.DoesNotContain(card + "/btn", screen);
            }
        }

        /// <summary>Opens the hero's detail on the named tab.</summary>
        static void OpenHeroTab(string tab)
        {
            Click("lineDown/warriorBtn");
            string screen = RunUntil(s => s.Contains("label \"[054c88]Hero\""));
            Click(BagCard(screen, "name  label \"[054c88]Hero\"") + "/check");
            RunUntil(s => s.Contains("005DiZi(Clone)/name  label \"[054c88]Hero\""));
            Click("005DiZi(Clone)/tabs/" + tab);
        }

        /// <summary>
        /// The hero's first star costs the five star stones and 1000 coins shown, and raises
        /// the base stats the page compares as it foretold; the stone count drops and the star shows.
        /// A card: the healer's first star asks for four star pills and eight of its souls besides
        /// 800 coins; just recruited with all its souls, it has none, nor pills, and the server
        /// refuses as the red counts say, the first thing lacking being the souls. Then the inn's
        /// summons bring souls and Bandit Camp 2 star pills, for which a card gains its first star.
        /// </summary>
        [Fact]
        public void StarUpgradePaysTheCostShownAndIsRefusedACardWithoutItsSouls()
        {
            using (StartAtMainMenu())
            {
                OpenHeroTab("shengxing");
                string screen = RunUntil(s => s.Contains("005DiZi_shengxing(Clone)/compose/compose1/Label"));
                Assert.Equal("[00ff00]20[-]/5", Label(screen, "compose/compose1/Label"));
                Assert.Equal("[00ff00]1000", Label(screen, "compose/compose2/Label"));
                Assert.DoesNotContain("005DiZi(Clone)/stars/star0", screen);
                // The base outer power the server sends (60 of warrior_props.txt, + the quality 3)
                // against the one the next star gives (a tenth of 60 more).
                Assert.Equal("63", Label(screen, "005DiZi_shengxing(Clone)/before/L01_01"));
                Assert.Equal("69", Label(screen, "005DiZi_shengxing(Clone)/after/L01_01"));

                Click("005DiZi_shengxing(Clone)/UpgradeBtn");
                screen = RunUntil(s => s.Contains("compose/compose1/Label  label \"[00ff00]15[-]/5\"") && s.Contains("before/L01_01  label \"69\""));
                Assert.Contains("005DiZi(Clone)/stars/star0  sprite", screen);
                Assert.Equal(1u, HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars));
                Assert.Equal(99000u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));
                Click("005DiZi(Clone)/closeBtn");
                Click("001BeiBao(Clone)/closeBtn");
                RunUntil(s => !s.Contains("005DiZi(Clone)") && !s.Contains("001BeiBao(Clone)"));

                Click("lineDown/bagBtn");
                RunUntil(s => s.Contains("label \"[000000]Exp Pill[-]\""));
                Click("001BeiBao(Clone)/tabs/tab1");
                screen = RunUntil(s => s.Contains("label \"[054c88]Healer Soul\""));
                Click(BagCard(screen, "name  label \"[054c88]Healer Soul\"") + "/btn");
                RunUntil(s => s.Contains("030DiZiZhanShi(Clone)/dizi/name  label \"["));
                Click("030DiZiZhanShi(Clone)/closeBtn");
                Click("001BeiBao(Clone)/closeBtn");

                Click("lineDown/warriorBtn");
                screen = RunUntil(s => s.Contains("label \"[054c88]Healer\""));
                Click(BagCard(screen, "name  label \"[054c88]Healer\"") + "/check");
                RunUntil(s => s.Contains("005DiZi(Clone)/name  label \"[054c88]Healer\""));
                Click("005DiZi(Clone)/tabs/shengxing");
                screen = RunUntil(s => s.Contains("005DiZi_shengxing(Clone)/compose/compose1/Label"));
                Assert.Equal("[ff0000]0[-]/4", Label(screen, "compose/compose1/Label"));
                Assert.Equal("[ff0000]0[-]/8", Label(screen, "compose/compose2/Label"));
                Assert.Equal("[00ff00]800", Label(screen, "compose/compose3/Label"));

                // The server refuses for want of the souls, the first thing it counts.
                Click("005DiZi_shengxing(Clone)/UpgradeBtn");
                RunUntil(s => s.Contains("034errorGO(Clone)/errortext  label \"Not enough Healer Soul.\""));
                Assert.Equal(0u, HeroData.Instance.GetWarriorById(2004).warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars));
                Assert.Equal(99000u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));
                Click("005DiZi(Clone)/closeBtn");
                Click("001BeiBao(Clone)/closeBtn");
                RunUntil(s => !s.Contains("005DiZi(Clone)") && !s.Contains("001BeiBao(Clone)"));

                // Souls come from the inn, where a held warrior comes as its souls (of ten summons
                // at most two are new cards), and star pills drop in Bandit Camp 2 (loot 2).
                Click("lineDown/kezhanBtn");
                RunUntil(s => s.Contains("062NPC_DuiHuaKuang(Clone)/enter  button"));
                Click("062NPC_DuiHuaKuang(Clone)/enter");
                RunUntil(s => s.Contains("066KeZhan(Clone)/highQuality/03HireBtn  button"));
                Click("highQuality/03HireBtn");
                RunUntil(s => s.Contains("066KeZhan_Res(Clone)/tenTimes  button"));
                Click("066KeZhan_Res(Clone)/tenTimes");
                RunUntil(s => s.Contains("066KeZhan_Res_Ani(Clone)/ok  button"));
                Click("066KeZhan_Res_Ani(Clone)/ok");
                Click("066KeZhan(Clone)/closeBtn");
                screen = OpenStageList();
                foreach (string stage in new[] { "Bandit Camp 1", "Bandit Camp 1", "Bandit Camp 2", "Bandit Camp 2", "Bandit Camp 2" })
                {
                    screen = RunUntil(s => s.Contains("/name  label \"" + stage + "\"") && !s.Contains("024ZhanDouShengLi"));
                    Click(RowOf(screen, "/name  label \"" + stage + "\"") + "/fight");
                    PlayFight();
                    Click("024ZhanDouShengLi(Clone)/bg/continue");
                }
                RunUntil(s => s.Contains("/name  label \"Bandit Camp 2\"") && !s.Contains("024ZhanDouShengLi"));
                uint pills = HeroData.Instance.GetItem(30020);
                Assert.True(pills >= 6);
                Click("06Map(Clone)/closeBtn");

                // A card with the souls of its first star: its page asks pills and souls, and the
                // star is paid with the pills won.
                ItemBase card = null;
                uint souls = 0;
                for (uint soul = 8001; soul <= 8005 && card == null; soul++)
                {
                    uint warrior = ConfigInstance.Instance().GetItem(soul).SublistID;
                    souls = HeroData.Instance.GetItem(soul);
                    if (souls >= 20 && HeroData.Instance.GetWarriorById(warrior) != null)
                        card = ConfigInstance.Instance().GetItem(warrior);
                }
                string shown = Consts.ItemQualityColorStr[(EItemQuality)card.Quality] + card.m_ItemName;
                Click("lineDown/warriorBtn");
                screen = RunUntil(s => s.Contains("name  label \"" + shown + "\""));
                Click(BagCard(screen, "name  label \"" + shown + "\"") + "/check");
                RunUntil(s => s.Contains("005DiZi(Clone)/name  label \"" + shown + "\""));
                Click("005DiZi(Clone)/tabs/shengxing");
                screen = RunUntil(s => s.Contains("005DiZi_shengxing(Clone)/compose/compose1/Label  label \"[00ff00]" + pills + "[-]/"));
                uint need = uint.Parse(Regex.Match(Label(screen, "compose/compose1/Label"), @"/(\d+)$").Groups[1].Value);
                Assert.Equal("[00ff00]" + souls + "[-]/", Regex.Replace(Label(screen, "compose/compose2/Label"), @"\d+$", string.Empty));
                Click("005DiZi_shengxing(Clone)/UpgradeBtn");
                RunUntil(s => HeroData.Instance.GetWarriorById(card.ItemID).warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars) == 1);
                Assert.Equal(pills - need, HeroData.Instance.GetItem(30020));
            }
        }

        /// <summary>
        /// With a develop gain kept, the hero's first star floats, beside each base
        /// stat that rose, what the star added: the after value the page foretold less the before.
        /// </summary>
        [Fact]
        public void StarUpgradeFloatsTheBaseStatGainWithoutTheDevelopGain()
        {
            using (StartAtMainMenu())
            {
                OpenHeroTab("peiyang");
                RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/peiyang  button"));
                Click("005DiZi_PeiYang(Clone)/peiyang");
                RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/accept  button"));
                Click("005DiZi_PeiYang(Clone)/accept");
                RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/peiyang  button"));

                Click("005DiZi(Clone)/tabs/shengxing");
                string screen = RunUntil(s => s.Contains("005DiZi_shengxing(Clone)/after/L05_01  label"));
                List<string> gains = new List<string>();
                for (int row = 1; row <= 5; row++)
                {
                    int gain = int.Parse(Label(screen, "005DiZi_shengxing(Clone)/after/L0" + row + "_01")) - int.Parse(Label(screen, "005DiZi_shengxing(Clone)/before/L0" + row + "_01"));
                    if (gain > 0)
                        gains.Add("+" + gain);
                }
                Click("005DiZi_shengxing(Clone)/UpgradeBtn");
                screen = RunUntil(s => s.Contains("005DiZi_shengxing(Clone)/before/Ani002_TiaoShuZi(Clone)/Label  label"));
                List<string> floated = new List<string>();
                foreach (Match m in Regex.Matches(screen, @"before/Ani002_TiaoShuZi\(Clone\)/Label  label ""([^""]*)"""))
                    floated.Add(m.Groups[1].Value);
                gains.Sort();
                floated.Sort();
                Assert.Equal(gains, floated);
            }
        }

        /// <summary>
        /// A develop try (one pill) shows its hp gain beside the hp; given up it leaves the hp,
        /// accepted it adds the gain.
        /// </summary>
        [Fact]
        public void WarriorDevelopShowsTheTryAndKeepsItOnlyWhenAccepted()
        {
            using (StartAtMainMenu())
            {
                OpenHeroTab("peiyang");
                string screen = RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/props/prop3/old"));
                string hp = Label(screen, "props/prop3/old");
                Assert.Equal("Develop pills: 10", Label(screen, "005DiZi_PeiYang(Clone)/peiyangDan"));

                Click("005DiZi_PeiYang(Clone)/peiyang");
                screen = RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/accept  button"));
                uint gain = uint.Parse(Label(screen, "props/prop3/plus").Replace("[026f07]+", string.Empty));
                Assert.Equal((uint.Parse(hp) + gain).ToString(), Label(screen, "props/prop3/after"));
                Assert.Equal("Develop pills: 9", Label(screen, "005DiZi_PeiYang(Clone)/peiyangDan"));

                Click("005DiZi_PeiYang(Clone)/giveUp");
                screen = RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/peiyang  button"));
                Assert.Equal(hp, Label(screen, "props/prop3/old"));

                Click("005DiZi_PeiYang(Clone)/peiyang");
                screen = RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/accept  button"));
                string after = Label(screen, "props/prop3/after");
                Click("005DiZi_PeiYang(Clone)/accept");
                screen = RunUntil(s => s.Contains("005DiZi_PeiYang(Clone)/peiyang  button"));
                Assert.Equal(after, Label(screen, "props/prop3/old"));
                Assert.Equal("Develop pills: 8", Label(screen, "005DiZi_PeiYang(Clone)/peiyangDan"));
            }
        }
    }
}
