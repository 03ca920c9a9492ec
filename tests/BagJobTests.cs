using System.Text.RegularExpressions;
using data;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The bag and the pickers it opens for a slot (warrior equipment and skills, gem holes), and the
    /// formation with its books, each driven from the main menu through the Player and the server
    /// stand-in, read from what `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class BagJobTests
    {
        public BagJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// The game at the main menu once the town map is in: at level 1 the map's first load
        /// starts the tutorial, which takes every panel off, so panels are opened after it.
        /// </summary>
        static System.IDisposable StartInTown()
        {
            System.IDisposable game = StartGame();
            try
            {
                RunUntil(s => s.Contains("Map/Hero/playerInfo/playerName"));
                StandInHost.Wait(1);
            }
            catch
            {
                game.Dispose();
                throw;
            }
            return game;
        }

        /// <summary>
        /// The treasure box's preview lists what its loot holds; using it from there gives
        /// those items, which the bag's cards count at once. The card's Use opens the box in the
        /// number picked; a material offers no Use.
        /// </summary>
        [Fact]
        public void TheBoxPreviewUsesTheBoxAndTheBagCountsWhatItGave()
        {
            using (StartInTown())
            {
                Click("lineDown/bagBtn");
                string screen = RunUntil(s => s.Contains("label \"[148805]Treasure Box[-]\""));
                string box = BagCard(screen, "itemName  label \"[148805]Treasure Box[-]\"");
                Assert.Equal("3", Label(screen, box + "/num"));
                Assert.Equal("10", Label(screen, BagCard(screen, "itemName  label \"[000000]Exp Pill[-]\"") + "/num"));

                Click(box + "/item");
                screen = RunUntil(s => s.Contains("014LiBaoYuLan(Clone)/list/grid/reward 1/num"));
                Assert.Equal("[000000]Exp Pill", Label(screen, "reward 0/name"));
                Assert.Equal("2", Label(screen, "reward 0/num"));
                Assert.Equal("[148805]Red Gem", Label(screen, "reward 1/name"));

                Click("014LiBaoYuLan(Clone)/use");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)") && !s.Contains("014LiBaoYuLan(Clone)"));
                Assert.Equal("2", Label(screen, BagCard(screen, "itemName  label \"[148805]Treasure Box[-]\"") + "/num"));
                Assert.Equal("12", Label(screen, BagCard(screen, "itemName  label \"[000000]Exp Pill[-]\"") + "/num"));
                Assert.Equal(6u, HeroData.Instance.GetItem(6001));
                Assert.DoesNotContain(BagCard(screen, "itemName  label \"[054c88]Quality Stone[-]\"") + "/use", screen);

                // The card's Use picks how many: both boxes left.
                Click("060HuoDeDaoJu(Clone)/closeBtn");
                Click(BagCard(screen, "itemName  label \"[148805]Treasure Box[-]\"") + "/use");
                RunUntil(s => s.Contains("001BeiBao_Res01_Item_UseMore(Clone)/num  label \"1\""));
                Click("001BeiBao_Res01_Item_UseMore(Clone)/add");
                RunUntil(s => s.Contains("001BeiBao_Res01_Item_UseMore(Clone)/num  label \"2\""));
                Click("001BeiBao_Res01_Item_UseMore(Clone)/ok");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)") && !s.Contains("Treasure Box"));
                Assert.Equal("16", Label(screen, BagCard(screen, "itemName  label \"[000000]Exp Pill[-]\"") + "/num"));
                Assert.Equal(8u, HeroData.Instance.GetItem(6001));
            }
        }

        /// <summary>
        /// An empty slot of the warrior detail opens a bag of only what fits it; wearing from
        /// there fills the slot and raises the stat its equip.txt row names; a locked skill slot
        /// names the level that opens it. A long press takes a piece off again.
        /// </summary>
        [Fact]
        public void TheWarriorDetailFillsItsSlotsFromThePickerAndEmptiesThemOnLongPress()
        {
            using (StartInTown())
            {
                Click("lineDown/warriorBtn");
                string screen = RunUntil(s => s.Contains("label \"[054c88]Hero\""));
                Click(BagCard(screen, "name  label \"[054c88]Hero\"") + "/check");
                RunUntil(s => s.Contains("005DiZi_XinXi(Clone)/equips/equip0  button"));
                // The weapon slot's bag holds the two swords, and nothing else.
                Click("005DiZi_XinXi(Clone)/equips/equip0");
                screen = RunUntil(s => s.Contains("label \"Weapons\""));
                Assert.DoesNotContain("Straw Hat", screen);
                BagCard(screen, "itemName  label \"[000000]Rusty Sword\"");
                Click(BagCard(screen, "itemName  label \"[000000]Iron Sword\"") + "/use");
                screen = RunUntil(s => s.Contains("005DiZi_XinXi(Clone)/equips/equip0/Name/Label01") && !s.Contains("label \"Weapons\""));
                Assert.Equal("Iron Sword", Label(screen, "equips/equip0/Name/Label01"));
                Assert.DoesNotContain("equips/equip1/Name/Label01", screen);
                // The sword's equip.txt row raises its stat type, the outer power (63 of the hero's
                // own and 40 + 4 a level + the quality 2), and nothing else.
                Assert.Equal("[148805]109[-]", Label(screen, "props/prop2/Label02"));
                Assert.Equal("[148805]423[-]", Label(screen, "props/prop1/Label02"));
                Assert.Equal("[148805]438[-]", Label(screen, "props/prop7/Label02"));
                Assert.Equal("Opens at level 15", Label(screen, "skills/skill3/Lock/Label01"));
                Assert.Equal("Opens at level 20", Label(screen, "skills/skill4/Lock/Label01"));

                // The hat slot's bag holds the one hat, and nothing else.
                Click("005DiZi_XinXi(Clone)/equips/equip1");
                screen = RunUntil(s => s.Contains("label \"Hats\""));
                Assert.DoesNotContain("Cloth Robe", screen);
                string hat = BagCard(screen, "itemName  label \"[000000]Straw Hat\"");
                Assert.Equal("Wear", Label(screen, hat + "/use/btnName"));
                Click(hat + "/use");
                screen = RunUntil(s => s.Contains("equips/equip1/Name/Label01  label \"Straw Hat\"") && s.Contains("props/prop7/Label02  label \"[148805]462[-]\""));
                Assert.DoesNotContain("label \"Hats\"", screen);
                // The hat's row raises the life (20 + 2 a level + 2) and leaves the hp as it was.
                Assert.Equal("[148805]423[-]", Label(screen, "props/prop1/Label02"));

                Click("005DiZi_XinXi(Clone)/skills/skill0");
                screen = RunUntil(s => s.Contains("label \"[148805]Inner Breath\""));
                Click(BagCard(screen, "itemName  label \"[148805]Inner Breath\"") + "/use");
                RunUntil(s => s.Contains("skills/skill0/Name/Label01  label \"Inner Breath[-]\""));

                string result = StandInHost.Command("press 005DiZi_XinXi(Clone)/equips/equip0");
                Assert.DoesNotContain("no object", result);
                screen = RunUntil(s => s.Contains("008Modal(Clone)/content"));
                Assert.Equal("Take off Iron Sword?", Label(screen, "008Modal(Clone)/content"));
                Click("008Modal(Clone)/rightBtn");
                // The dialog closes as its button sends; the reply's close of it leaves the
                // detail open, which shows the sword's slot empty and the hat worn.
                screen = RunUntil(s => !s.Contains("008Modal(Clone)") && !s.Contains("equips/equip0/Name/Label01"));
                Assert.False(HeroData.Instance.GetHeroWarrior().warrior.equipSlots.ContainsKey(EEquipType.EquipType_Weapon));
                Assert.Equal("Straw Hat", Label(screen, "005DiZi_XinXi(Clone)/equips/equip1/Name/Label01"));

                // A notice that takes the hat off alone, with no warrior update after it, empties
                // its slot too.
                Warrior hero = HeroData.Instance.GetHeroWarrior().warrior;
                Deal("protocol.GCEquipSlotsDelEquipNtf", new protocol.GCEquipSlotsDelEquipNtf { warrior = hero.templateId, id = hero.equipSlots[EEquipType.EquipType_Hat].m_uniqueId });
                Assert.False(hero.equipSlots.ContainsKey(EEquipType.EquipType_Hat));
            }
        }

        /// <summary>
        /// An empty hole of the worn sword opens the gems that fit it; the gem chosen fills the
        /// hole and adds its stat; its popup merges it into the next gem, and a long press gives
        /// that back.
        /// </summary>
        [Fact]
        public void TheGemPickerFillsTheHoleItsPopupMergesItAndALongPressEmptiesIt()
        {
            using (StartInTown())
            {
                Click("lineDown/equipBtn");
                string screen = RunUntil(s => s.Contains("label \"[000000]Iron Sword\""));
                Click(BagCard(screen, "itemName  label \"[000000]Iron Sword\"") + "/use");
                // The tabs answer once the strengthen page, the first, is up.
                RunUntil(s => s.Contains("013Equip_QiangHua(Clone)/itemName"));
                Click("013Equip(Clone)/tabs/inlay");
                // The holes are drawn when the page starts: an empty one hides its gem.
                screen = RunUntil(s => s.Contains("013Equip_XIangQian(Clone)/gemprop1") && !s.Contains("hole00/Item/name"));
                Assert.Equal("None", Label(screen, "013Equip_XIangQian(Clone)/gemprop1"));

                Click("013Equip_XIangQian(Clone)/hole00");
                screen = RunUntil(s => s.Contains("label \"[148805]Red Gem\""));
                string gem = BagCard(screen, "itemName  label \"[148805]Red Gem\"");
                Assert.Equal("5", Label(screen, gem + "/num"));
                Click(gem + "/use");
                screen = RunUntil(s => s.Contains("hole00/Item/name  label \"Red Gem\"") && !s.Contains("BaoShi"));
                Assert.Equal("Outer power+15", Label(screen, "013Equip_XIangQian(Clone)/gemprop1"));
                Assert.Equal(4u, HeroData.Instance.GetItem(6001));

                // The set gem's popup upgrades it in place: gem.txt merges three Red Gems into a
                // Fine Red Gem, the set one and two from the bag. That one merges into nothing, so
                // its popup has no upgrade.
                Click("013Equip_XIangQian(Clone)/hole00");
                screen = RunUntil(s => s.Contains("013Equip_XiangQian_Res(Clone)/upgrade  button"));
                Assert.Equal("1", Label(screen, "013Equip_XiangQian_Res(Clone)/level"));
                Click("013Equip_XiangQian_Res(Clone)/upgrade");
                screen = RunUntil(s => s.Contains("hole00/Item/name  label \"Fine Red Gem\""));
                Assert.Equal("LV2", Label(screen, "hole00/Item/lv"));
                Assert.Equal("Outer power+40", Label(screen, "013Equip_XIangQian(Clone)/gemprop1"));
                Assert.Equal(2u, HeroData.Instance.GetItem(6001));
                Click("013Equip_XIangQian(Clone)/hole00");
                screen = RunUntil(s => s.Contains("013Equip_XiangQian_Res(Clone)/level  label \"2\""));
                Assert.DoesNotContain("013Equip_XiangQian_Res(Clone)/upgrade", screen);
                Click("013Equip_XiangQian_Res(Clone)/closeBtn");

                string result = StandInHost.Command("press 013Equip_XIangQian(Clone)/hole00");
                Assert.DoesNotContain("no object", result);
                RunUntil(s => s.Contains("008Modal(Clone)/rightBtn"));
                Click("008Modal(Clone)/rightBtn");
                screen = RunUntil(s => s.Contains("013Equip_XIangQian(Clone)/gemprop1  label \"None\""));
                Assert.DoesNotContain("hole00/Item/name", screen);
                Assert.Equal(1u, HeroData.Instance.GetItem(6003));
            }
        }

        /// <summary>
        /// The formation shows the fighters and refuses a third at level 1; a fighter dragged
        /// to an empty slot moves there, and the hero dropped on it swaps places. A book raised by
        /// swallowing the other is put to use, and the formation page shows it at the share of
        /// its strength the hero's level gives. On the assist tab each slot shows the card joined
        /// from its picker, up to the level's assist cap.
        /// </summary>
        [Fact]
        public void TheFormationShowsItsFightersMovesThemAndUsesTheChosenBook()
        {
            using (StartInTown())
            {
                Click("lineDown/formationBtn");
                string screen = RunUntil(s => s.Contains("009ZhenFa_01BuZhen(Clone)/figterNum"));
                Assert.Equal("2/2", Label(screen, "figterNum"));
                Assert.Equal("[054c88]Hero", Label(screen, "warriors/warrior1/Name"));
                Assert.Equal("[148805]Young Blade", Label(screen, "warriors/warrior2/Name"));

                Click("009ZhenFa_01BuZhen(Clone)/positions/pos3");
                RunUntil(s => s.Contains("errortext  label \"The formation is full.\""));
                Assert.DoesNotContain("001BeiBao(Clone)", StandInHost.Command("screen"));

                // A fighter dragged onto an empty slot is moved there by the server, and the page
                // shows the new order; the hero dropped on that fighter swaps places with it.
                const string Page = "009ZhenFa_01BuZhen(Clone)/";
                StandInHost.Frame();
                Assert.Equal(string.Empty, StandInHost.Command("drag " + Page + "warriors/warrior2 " + Page + "positions/pos3"));
                // The page previews the move at once; the server's answer then places the card.
                screen = RunUntil(s => s.Contains(Page + "warriors/warrior3/Name  label \"[148805]Young Blade\"")
                    && HeroData.Instance.GetWarriorById(2001).pos == 3);
                Assert.DoesNotContain(Page + "warriors/warrior2/Name", screen);
                Assert.Equal("[054c88]Hero", Label(screen, Page + "warriors/warrior1/Name"));

                StandInHost.Frame();
                Assert.Equal(string.Empty, StandInHost.Command("drag " + Page + "warriors/warrior1 " + Page + "warriors/warrior3"));
                RunUntil(s => HeroData.Instance.GetFormation().heroPos == 3 && HeroData.Instance.GetWarriorById(2001).pos == 1
                    && s.Contains(Page + "warriors/warrior3/Name  label \"[054c88]Hero\"") && s.Contains(Page + "warriors/warrior1/Name  label \"[148805]Young Blade\""));

                Click("009ZhenFa(Clone)/tabs/formBook");
                screen = RunUntil(s => s.Contains("009ZhenFa_02ZhenFa(Clone)/props/00"));
                Assert.Equal("[000000]Book of Stone", Label(screen, "009ZhenFa_02ZhenFa(Clone)/name"));
                Assert.Equal("Stamina+15", Label(screen, "009ZhenFa_02ZhenFa(Clone)/props/00"));

                // The book shown is raised by swallowing the other one, ticked on the upgrade page.
                Click("009ZhenFa_02ZhenFa(Clone)/upgrade");
                screen = RunUntil(s => Regex.IsMatch(s, @"009ZhenFaZhenJueShengJi_Res_\d+/formName  label ""\[148805\]Book of Wind"""));
                Click(Find(screen, @"009ZhenFaZhenJueShengJi\(Clone\)/formList/grid/Prefab/01Game/[^/ ]+", "/formName  label \"[148805]Book of Wind\"") + "/select");
                screen = RunUntil(s => s.Contains("009ZhenFaZhenJueShengJi(Clone)/destLevel  label \"Lv.2\""));
                Click("009ZhenFaZhenJueShengJi(Clone)/okBtn");
                screen = RunUntil(s => s.Contains("009ZhenFaZhenJueShengJi(Clone)/lv  label \"Lv.2\""));
                Assert.Equal("Stamina+18", Label(screen, "009ZhenFaZhenJueShengJi(Clone)/props/00/prop1/Label01"));
                Assert.DoesNotContain("ZhenJueShengJi_Res", screen);
                Click("009ZhenFaZhenJueShengJi(Clone)/closeBtn");

                Click("009ZhenFa_02ZhenFa(Clone)/use");
                screen = RunUntil(s => s.Contains("009ZhenFa_02ZhenFa(Clone)/use/Label  label \"In use\""));
                Assert.Contains("009ZhenFa_02ZhenFa(Clone)/use  button (disabled)", screen);
                Assert.Equal("Stamina+18", Label(screen, "009ZhenFa_02ZhenFa(Clone)/props/00"));

                Click("009ZhenFa(Clone)/tabs/formation");
                screen = RunUntil(s => s.Contains("009ZhenFa_01BuZhen(Clone)/formbook/Name"));
                Assert.Equal("[000000]Book of Stone", Label(screen, "formbook/Name"));
                Assert.Equal("Strengthen level 2", Label(screen, "formbook/L01"));
                Assert.Equal("3", Label(screen, "formbestuselevel"));
                // At level 1 of the book's 3 it gives a third of its strength: 18 * 3333 / 10000.
                Assert.Equal("33.33%", Label(screen, "nowopenratio"));
                Assert.Equal("Full strength from level 3; now 33.33%", Label(screen, "forminstruction"));
                Assert.Equal("Stamina+5", Label(screen, "formBookInfo/00"));

                // The assist tab: a card joined from a slot's picker shows in that slot, a second
                // in the next; level 1's two assist slots (level.txt) then refuse a third.
                const string Assist = "009ZhenFa_03LueZhen(Clone)/";
                Click("009ZhenFa(Clone)/tabs/assistWarrior");
                screen = RunUntil(s => s.Contains(Assist + "positions/pos1  button") && !s.Contains("errortext"));
                Assert.DoesNotContain(Assist + "warriors/", screen);
                Click(Assist + "positions/pos1");
                screen = RunUntil(s => s.Contains("001BeiBao(Clone)") && s.Contains("name  label \"[054c88]Spearman\""));
                Click(BagCard(screen, "name  label \"[054c88]Spearman\"") + "/btn");
                RunUntil(s => s.Contains(Assist + "warriors/warrior1/Name  label \"[054c88]Spearman\"") && !s.Contains("001BeiBao(Clone)"));
                Click(Assist + "positions/pos2");
                screen = RunUntil(s => s.Contains("001BeiBao(Clone)") && s.Contains("name  label \"[148805]Archer\""));
                Click(BagCard(screen, "name  label \"[148805]Archer\"") + "/btn");
                screen = RunUntil(s => s.Contains(Assist + "warriors/warrior2/Name  label \"[148805]Archer\"") && !s.Contains("001BeiBao(Clone)"));
                Assert.Equal("[054c88]Spearman", Label(screen, Assist + "warriors/warrior1/Name"));
                Assert.Equal(2003u, HeroData.Instance.GetFormation().elementWarriors[1]);
                Assert.Equal(2002u, HeroData.Instance.GetFormation().elementWarriors[2]);
                Click(Assist + "positions/pos3");
                screen = RunUntil(s => s.Contains("errortext  label \"The formation is full.\""));
                Assert.DoesNotContain("001BeiBao(Clone)", screen);
                Assert.DoesNotContain(Assist + "warriors/warrior3", screen);
            }
        }
    }
}
