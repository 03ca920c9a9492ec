using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// Jobs on a warrior's meridians, bonds, experience transfer and refining, each driven from the
    /// main menu through the Player and the server stand-in, read from what `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class MeridianJobTests
    {
        public MeridianJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>Opens the detail of the named warrior (as its bag card shows it) on a tab.</summary>
        static void OpenWarriorTab(string name, string tab)
        {
            Click("lineDown/warriorBtn");
            string screen = RunUntil(s => s.Contains(name + "\""));
            Match card = Regex.Match(screen, @"(001BeiBao\(Clone\)/items/grid/Prefab/01Game/[^/ ]+)/name  label ""\[[0-9a-f]{6}\]" + name + "\"");
            Assert.True(card.Success, name + " not shown:\n" + screen);
            Click(card.Groups[1].Value + "/check");
            RunUntil(s => s.Contains("005DiZi(Clone)/name  label \"") && s.Contains(name + "\""));
            Click("005DiZi(Clone)/tabs/" + tab);
        }

        /// <summary>
        /// The Young Blade in the formation, with the Archer and the Spearman waiting in the
        /// bag: the joint skill and the bonds show unmet, the partners not placed in red.
        /// </summary>
        [Fact]
        public void KarmaViewShowsWhichBondsTheFormationMeets()
        {
            using (StartAtMainMenu())
            {
                OpenWarriorTab("Young Blade", "relation");
                string screen = RunUntil(s => s.Contains("005DiZi_YuanFen(Clone)/karmaDesc  label \"["));
                Assert.Equal("[000000][000000]PassiveThree Brothers:With[ff0000](Archer)[-], [ff0000](Spearman)[-]Fight together   [-]\\n"
                    + "PassiveOld Friends:With[ff0000](Archer)[-]Fight together   Outer power+0.10%[-]\\n",
                    Label(screen, "005DiZi_YuanFen(Clone)/karmaDesc"));
                Assert.Equal("[000000]Joint hitTwin Blades:With[307900]Archer[-]Fight together   [-]", Label(screen, "005DiZi_YuanFen(Clone)/composeSkill"));
                Assert.Equal("Joint hit: Palm Strike", Label(screen, "005DiZi_YuanFen(Clone)/composeSkillname"));
            }
        }

        /// <summary>
        /// An empty slot opens the bag picker; the cards ticked there fill the slots from the
        /// tapped one on (a second tap unticks), each card's return preview shows, and refining
        /// them gives the soul stones the server computed, the cards leaving the bag; with none left,
        /// the card button names what is missing.
        /// </summary>
        [Fact]
        public void RefineTurnsTheCardsPickedForItsSlotsIntoSoulStones()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/lianhuaBtn");
                RunUntil(s => s.Contains("073LianHua_LianHua(Clone)/refine"));
                Click("073LianHua_LianHua(Clone)/items/item1");
                string screen = RunUntil(s => s.Contains("073LianHua01(Clone)/selected  label \"Chosen: 0/5\""));
                string archer = RowOf(screen, "name  label \"[148805]Archer\"");
                string spearman = RowOf(screen, "name  label \"[054c88]Spearman\"");
                Click(archer);
                Click(spearman);
                Click(archer);
                screen = RunUntil(s => s.Contains("073LianHua01(Clone)/selected  label \"Chosen: 1/5\""));
                Assert.DoesNotContain(archer + "/select", screen);
                Assert.Contains(spearman + "/select  sprite select", screen);
                Click(archer);
                RunUntil(s => s.Contains("073LianHua01(Clone)/selected  label \"Chosen: 2/5\""));

                Click(spearman + "/check");
                screen = RunUntil(s => s.Contains("063KaiFuLibao_Res(Clone)/reward/item0/Num"));
                // The preview: ten per quality and one per level, and for its acupoint (level 1, the
                // card level 2) the acupoint's level times the quality: 3 * 10 + 2 + 1 * 3.
                Assert.Equal("Soul stones", Label(screen, "063KaiFuLibao_Res(Clone)/reward/item0/name"));
                Assert.Equal("35", Label(screen, "063KaiFuLibao_Res(Clone)/reward/item0/Num"));
                Click("063KaiFuLibao_Res(Clone)/btn");
                Click("073LianHua01(Clone)/okBtn");
                screen = RunUntil(s => !s.Contains("073LianHua01(Clone)"));
                Assert.Equal("[054c88]Spearman", Label(screen, "073LianHua_LianHua(Clone)/items/item0/name"));
                Assert.Equal("[148805]Archer", Label(screen, "073LianHua_LianHua(Clone)/items/item1/name"));
                Assert.Equal("", Label(screen, "073LianHua_LianHua(Clone)/items/item2/name"));

                // The server gives what the previews showed: 35 and 2 * 10 + 1 + 1 * 2.
                Click("073LianHua_LianHua(Clone)/refine");
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward/grid/"));
                Assert.Equal(new[] { "Soul stones x58" }, ShownRewards());
                RunUntil(s => s.Contains("073LianHua_LianHua(Clone)/items/item0/name  label \"\""));
                Assert.Null(HeroData.Instance.GetWarriorById(2002));
                Assert.Null(HeroData.Instance.GetWarriorById(2003));

                // With no card left, the card button says so.
                Click("073LianHua_LianHua(Clone)/addCard");
                RunUntil(s => s.Contains("errortext  label \"No warriors to refine.\""));
            }
        }

        /// <summary>
        /// At hero level 2 (the 100 exp of an advice, 80 of them for level 1 by warrior_level.txt)
        /// the Young Blade (level 1) takes the Spearman's experience (level 2, 80 by the card table);
        /// the rows show what each pill carries up to the hero's level and exp (60 + 20), and the
        /// result shows the level and exp the server raised it to by the same table. The bag it was
        /// opened from then lists the Young Blade at that level, the Spearman gone.
        /// </summary>
        [Fact]
        public void TransferPassesTheSwallowedCardsExperience()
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

                Click("lineDown/warriorBtn");
                screen = RunUntil(s => s.Contains("Young Blade\""));
                Click(Find(screen, @"001BeiBao\(Clone\)/items/grid/Prefab/01Game/[^/ ]+", "/name  label \"[148805]Young Blade\"") + "/btn");
                screen = RunUntil(s => s.Contains("036ChuanGong(Clone)/successorWarrior/DiZi/Name  label \"Young Blade\""));
                Click(Find(screen, @"036ChuanGong\(Clone\)/rightWarriorList/list/grid/[^ ]+", "/name  label \"Spearman\"") + "/select");
                screen = RunUntil(s => s.Contains("036ChuanGong(Clone)/disappearWarrior/DiZi/Name  label \"Spearman\""));
                // Half of 80, 80% and all of it, none past the 80 that reach the hero's level and exp.
                MatchCollection rows = Regex.Matches(screen, @"036ChuanGong_Res02\(Clone\)/exp  label ""([^""]*)""");
                Assert.Equal(new[] { "Gives 40 exp", "Gives 64 exp", "Gives 80 exp" }, new[] { rows[0].Groups[1].Value, rows[1].Groups[1].Value, rows[2].Groups[1].Value });
                rows = Regex.Matches(screen, @"036ChuanGong_Res02\(Clone\)/destLevel  label ""([^""]*)""");
                Assert.Equal(new[] { "1", "2", "2" }, new[] { rows[0].Groups[1].Value, rows[1].Groups[1].Value, rows[2].Groups[1].Value });
                // The best pill, the highest owned, is chosen.
                Assert.Contains("036ChuanGong_Res02(Clone)/item/icon  sprite Texture02/02Itemsitem5011\n"
                    + "GameScene/Camera/08_Panels/036ChuanGong(Clone)/leftItems/list/grid/036ChuanGong_Res02(Clone)/item/quality  sprite Quality_00\n"
                    + "GameScene/Camera/08_Panels/036ChuanGong(Clone)/leftItems/list/grid/036ChuanGong_Res02(Clone)/btn  toggle on", screen);

                // All of it reaches the hero's level and exp: no waste to warn of.
                Click("036ChuanGong(Clone)/transferBtn");
                // 60 of the 80 raise it to level 2 (120 for the next), 20 remain.
                screen = RunUntil(s => s.Contains("036ChuanGong(Clone)/leftResult/nowExp/Label  label \"20/120\""));
                Assert.Equal("Lv.2", Label(screen, "036ChuanGong(Clone)/leftResult/newLevel"));
                Assert.Equal("Lv.2", Label(screen, "036ChuanGong(Clone)/successorWarrior/DiZi/LV/Level"));
                Assert.Null(HeroData.Instance.GetWarriorById(2003));
                Assert.Equal(0u, HeroData.Instance.GetItem(5011));
                Assert.Equal(1u, HeroData.Instance.GetItem(5010));

                Click("036ChuanGong(Clone)/closeBtn");
                screen = RunUntil(s => !s.Contains("036ChuanGong(Clone)") && s.Contains("001BeiBao(Clone)/items"));
                Assert.Equal("Lv.2", Label(screen, BagCard(screen, "name  label \"[148805]Young Blade\"") + "/level"));
                Assert.DoesNotContain("Spearman", screen);
            }
        }

        /// <summary>
        /// The Young Blade's first acupoint is changed (a free change of three; the roll waits
        /// unsaved until saved), then levelled by feeding the Archer card and 21 healer souls, ten
        /// exp each: 220 exp, just what level 1 takes; the meridian page shows the new level, and a
        /// new roll saved over it asks first and starts again at level 1.
        /// </summary>
        [Fact]
        public void AcupointChangeIsSavedAndLevelledByFeeding()
        {
            using (StartAtMainMenu())
            {
                OpenWarriorTab("Young Blade", "jingmai");
                string screen = RunUntil(s => s.Contains("005DiZi_JinMai(Clone)/reached/now/name  label \"["));
                Assert.Equal("[148805]Point 1", Label(screen, "005DiZi_JinMai(Clone)/reached/now/name"));
                Assert.Equal("Max life+15", Label(screen, "005DiZi_JinMai(Clone)/reached/now/effect"));
                Assert.Equal("Free times: 3", Label(screen, "005DiZi_JinMai(Clone)/cost"));
                Assert.Contains("005DiZi_JinMai(Clone)/reached/sureBtn  button (disabled)", screen);

                Click("005DiZi_JinMai(Clone)/setBtn");
                screen = RunUntil(s => s.Contains("005DiZi_JinMai(Clone)/reached/next/nextName  label \"["));
                string rolled = Label(screen, "005DiZi_JinMai(Clone)/reached/next/nextName");
                string rolledEffect = Label(screen, "005DiZi_JinMai(Clone)/reached/next/nextEffect");
                Assert.Equal("Free times: 2", Label(screen, "005DiZi_JinMai(Clone)/cost"));
                Assert.Equal("[148805]Point 1", Label(screen, "005DiZi_JinMai(Clone)/reached/now/name"));

                Click("005DiZi_JinMai(Clone)/reached/sureBtn");
                screen = RunUntil(s => s.Contains("005DiZi_JinMai(Clone)/reached/next/resetText  label \"Reset first.\""));
                Assert.Equal(rolled, Label(screen, "005DiZi_JinMai(Clone)/reached/now/name"));
                Assert.Equal(rolledEffect, Label(screen, "005DiZi_JinMai(Clone)/reached/now/effect"));

                Click("005DiZi_JinMai(Clone)/reached/upBtn");
                screen = RunUntil(s => s.Contains("006XuanWeiShengJi(Clone)/soulList/grid/"));
                Assert.Equal("Exp 0/220", Label(screen, "006XuanWeiShengJi(Clone)/exp/Label"));
                Click(Find(screen, @"006XuanWeiShengJi\(Clone\)/warriorList/grid/[^ ]+/", "name  label \"Archer\"") + "btn");
                string soul = Find(screen, @"006XuanWeiShengJi\(Clone\)/soulList/grid/[^ ]+/", "name  label \"Healer Soul\"");
                for (int i = 0; i < 21; i++)
                {
                    Click(soul + "btn");
                }
                screen = RunUntil(s => s.Contains("006XuanWeiShengJi(Clone)/destLevel  label \"2\""));
                Assert.Equal("Exp 0/240", Label(screen, "006XuanWeiShengJi(Clone)/exp/Label"));
                Assert.Equal("9", Label(screen, soul + "num"));
                string nextEffect = Label(screen, "006XuanWeiShengJi(Clone)/nextLevelEffect");

                Click("006XuanWeiShengJi(Clone)/upgradeBtn");
                screen = RunUntil(s => !s.Contains("006XuanWeiShengJi(Clone)") && s.Contains("005DiZi_JinMai(Clone)/reached/now/level  label \"Lv.2\""));
                Assert.Equal(rolled, Label(screen, "005DiZi_JinMai(Clone)/reached/now/name"));
                Assert.Equal(nextEffect, Label(screen, "005DiZi_JinMai(Clone)/reached/now/effect"));
                Assert.Equal(9u, HeroData.Instance.GetItem(8001));
                Assert.Null(HeroData.Instance.GetWarriorById(2002));

                // A new roll saved over the levelled point asks first, and starts it again at level 1.
                Click("005DiZi_JinMai(Clone)/setBtn");
                screen = RunUntil(s => s.Contains("005DiZi_JinMai(Clone)/cost  label \"Free times: 1\"") && s.Contains("reached/next/nextName  label \"["));
                string second = Label(screen, "005DiZi_JinMai(Clone)/reached/next/nextName");
                Click("005DiZi_JinMai(Clone)/reached/sureBtn");
                screen = RunUntil(s => s.Contains("008Modal(Clone)/content"));
                Assert.Equal("Saving resets this acupoint's level and exp. Save?", Label(screen, "008Modal(Clone)/content"));
                Click("008Modal(Clone)/rightBtn");
                screen = RunUntil(s => !s.Contains("008Modal(Clone)") && s.Contains("005DiZi_JinMai(Clone)/reached/now/level  label \"Lv.1\""));
                Assert.Equal(second, Label(screen, "005DiZi_JinMai(Clone)/reached/now/name"));
            }
        }
    }
}
