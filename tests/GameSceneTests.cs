using System.Collections;
using data;
using protocol;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The game scene as the Player builds it, fed the game server's replies through GSNetManager.
    /// </summary>
    [Collection("Engine")]
    public class GameSceneTests
    {
        public GameSceneTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// After the time sync, the role data reply fills HeroData with the role and opens the main
        /// menu, whose labels show its name, level and gold.
        /// </summary>
        [Fact]
        public void TheRoleDataReplyFillsHeroDataAndOpensTheMainMenu()
        {
            LoadConfigs();
            // What the login leaves: the chosen server and the platform signed in with.
            ServerManager.Instance().ServerList = new ArrayList { new DistrictSetting { serverID = 1, serverName = "Test server" } };
            StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatformType.PT_UC);
            // No server: the scene only gets the replies handed to it below.
            Player.Program.Setup("http://127.0.0.1:1/", Utility.GetDataPath());
            Application.LoadLevel(Consts.SCENE_GAME);
            StandInHost.Frame();
            // An earlier scene's menu is gone with its scene (destroyed objects compare equal to null).
            Assert.True(MainMenu.Instance == null);

            GSNetManager.Instance.DealPacket("protocol.GCSyncTimeAck", new GCSyncTimeAck { server_time = 1700000000 });
            GSNetManager.Instance.DealPacket("protocol.GCLoadRoleDataAck", new GCLoadRoleDataAck { role = Role() });
            StandInHost.Frame();

            Assert.Equal("Tester", HeroData.Instance.HeroName);
            Assert.Equal(12u, HeroData.Instance.HeroLevel);
            Assert.Equal(54321u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));
            Assert.Equal(321u, HeroData.Instance.GetRoleGold());
            Assert.Equal(2001u, HeroData.Instance.GetFightWarriorByPos(2).warrior.templateId);

            // The main menu's view, under the game scene's panels anchor, showing the role.
            Assert.True(MainMenu.Instance != null);
            string screen = StandInHost.Command("screen");
            Assert.Contains("GameScene/Camera/08_Panels/00MainMenu(Clone)/hud/name  label \"Tester\"", screen);
            Assert.Contains("00MainMenu(Clone)/hud/lv  label \"12\"", screen);
            Assert.Contains("00MainMenu(Clone)/hud/coin  label \"54321\"", screen);
            Assert.Contains("00MainMenu(Clone)/hud/gold  label \"321\"", screen);
            Assert.Contains("00MainMenu(Clone)/lineDown/warriorBtn  button", screen);
        }

        /// <summary>
        /// A role of a returning player: its name, level, coins and gold, the hero in the formation
        /// at 1 and one warrior beside it at 2.
        /// </summary>
        static PBRole Role()
        {
            PBRole role = new PBRole();
            role.properties = new PBRoleProperties();
            role.properties.int_vars.Add(new PBIntRoleVar { id = (uint)ERoleIntVars.RV_INT_RoleId, val = 20002 });
            role.properties.int_vars.Add(new PBIntRoleVar { id = (uint)ERoleIntVars.RV_INT_Coin, val = 54321 });
            role.properties.int_vars.Add(new PBIntRoleVar { id = (uint)ERoleIntVars.RV_INT_Gold, val = 321 });
            role.properties.int_vars.Add(new PBIntRoleVar { id = (uint)ERoleIntVars.RV_INT_LoginInfo, val = 1 });

            PBBaseWarrior hero = Warrior(1001, 12);
            hero.string_props.Add(new PBWarriorStringProp { prop_id = (uint)EWarriorStringProps.WarriorStringProps_Nick, value = "Tester" });
            role.formation_positions = new PBFormation();
            role.formation_positions.hero = new PBHeroWarriorFormationPosition { hero = new PBHeroWarrior { base_warrior = hero }, pos = 1 };
            role.formation_positions.fight_cards.Add(new PBCardWarriorFormationPosition { card = new PBCardWarrior { base_warrior = Warrior(2001, 5) }, pos = 2 });
            role.timing_reward_info = new PBTimingRewardInfo();
            return role;
        }

        static PBBaseWarrior Warrior(uint templateId, uint level)
        {
            PBBaseWarrior warrior = new PBBaseWarrior { template_id = templateId, quality = 1, equip_slots = new PBEquipsSlots(), skill_slots = new PBSkillSlots() };
            warrior.int_props.Add(new PBWarriorIntProp { prop_id = (uint)EWarriorIntProps.WarriorIntProps_Level, value = level });
            return warrior;
        }
    }
}
