/*
 * Config classes are checked against a shared server.db: each test opens it through OpenServerDB,
 * builds a config object on a fresh table name, feeds it tab-separated text whose first line names
 * the columns, then reads rows back through the object's getters. The help table instead takes a
 * single XML string. ConfigInstance and LanguageManager are singletons, so what one test loads
 * into them stays visible to the others. Because every table name is unique, tests can write into
 * the same database without clashing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The config layer: tables made in server.db from their text and read back through their
    /// config classes, tables loaded from text only, the single-content tables (XML and language
    /// text), and ConfigInstance loading every shipped table.
    /// </summary>
    public class ConfigTests
    {
        /// <summary>
        /// xUnit makes a new instance for every fact, so the shipped files are put in place before
        /// each test.
        /// </summary>
        public ConfigTests()
        {
            UseShippedFiles();
        }

        [Fact]
        public void TableMadeFromTextIsReadBackByItsConfigClass()
        {
            DbAccess db = OpenServerDB();
            ErrorConfig config = new ErrorConfig(UniqueTableName("error"));

            // Rows here end in \r\n rather than \n. Id 4 is absent from the text, so the getter
            // answers null for it.
            Assert.True(config.CreateDBTableWithText(db, "ID\terrorType\tstringId\r\n2\t1\terror.2\r\n3\t0\terror.3\r\n"));

            ErrorBase error = config.GetErrorById(3);
            Assert.Equal(3u, error.id);
            Assert.Equal(0u, error.errorType);
            Assert.Equal("error.3", error.stringId);
            Assert.Equal(1u, config.GetErrorById(2).errorType);
            Assert.Null(config.GetErrorById(4));
        }

        [Fact]
        public void TableWithChineseColumnsIsQueriedByItsBase64Names()
        {
            DbAccess db = OpenServerDB();
            Client_ConstantsConfig config = new Client_ConstantsConfig(UniqueTableName("client_constants"));

            // The header opens with a byte-order mark and uses non-ASCII column names. "[30,10]"
            // becomes a two-entry list whose second entry is "10". A missing id reads as an empty
            // string, not null.
            Assert.True(config.CreateDBTableWithText(db, "\uFEFF枚举\t值\n34\t[30,10]\n204\tAudio/Scene/Fight\n401\t3\n"));

            ArrayList types = config.GetConstantArrayById(34);
            Assert.Equal(2, types.Count);
            Assert.Equal("10", types[1].ToString());
            Assert.Equal("Audio/Scene/Fight", config.GetConstantStringById(204));
            Assert.Equal(3f, config.GetConstantFloatValueById(401));
            Assert.Equal(string.Empty, config.GetConstantStringById(999));
        }

        [Fact]
        public void ConstantWithADecimalPointIsReadAlikeWhereTheDeviceUsesADecimalComma()
        {
            DbAccess db = OpenServerDB();
            Client_ConstantsConfig config = new Client_ConstantsConfig(UniqueTableName("client_constants"));
            Assert.True(config.CreateDBTableWithText(db, "\uFEFF枚举\t值\n402\t1.5\n"));

            // The culture is saved so the finally block can restore it; without that, later tests
            // on this thread would parse numbers with a decimal comma.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // Under de-DE a naive parse would misread "1.5", so the assertion checks that the
                // stored text still yields 1.5.
                Assert.Equal(1.5f, config.GetConstantFloatValueById(402));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TableLoadedFromTextIsReadWithoutTheDatabase()
        {
            // The returned database is not kept, since LoadConfigFromText is given no database.
            OpenServerDB();
            ResourceConfig resources = new ResourceConfig(UniqueTableName("resource"));
            // The u3dPackName field is empty, and assetBundle "0" is read as the integer 0.
            Assert.True(resources.LoadConfigFromText("name\tassetBundle\tu3dPackName\tpath\nmusic.inn\t0\t\tAudio/Scene/Inn\n"));
            ResourceTemplate inn = resources.GetResourceByName("music.inn");
            Assert.Equal(0, inn.assetBundle);
            Assert.Equal("Audio/Scene/Inn", inn.path);
            // Not in the text, and the table was never made in server.db.
            Assert.Null(resources.GetResourceByName("music.city02"));

            ThankListConfig thanks = new ThankListConfig(UniqueTableName("thank_list"));
            // Credits keep the order of the text, so index 1 is the second line, "Second" at font
            // size 20.
            Assert.True(thanks.LoadConfigFromText("人员\t字号\t颜色\t间隔\nFirst\t24\tffffff\t10\nSecond\t20\tff0000\t5\n"));
            List<ThankListTemplate> credits = thanks.GetCredits();
            Assert.Equal(2, credits.Count);
            Assert.Equal("Second", credits[1].text);
            Assert.Equal(20u, credits[1].fontSize);

            // Empty text loads nothing and returns false.
            Assert.False(new ThankListConfig(UniqueTableName("thank_list")).LoadConfigFromText(string.Empty));
        }

        [Fact]
        public void XmlTableIsStoredInItsContentColumnAndParsedWhenRead()
        {
            DbAccess db = OpenServerDB();
            HelpConfig config = new HelpConfig(UniqueTableName("help"));

            Assert.True(config.CreateDBTableWithText(db,
                "<help><item type=\"1\"><title>Formation</title><content path=\"Texture02/001UI\" subtitle=\"Line-up\">Place the warriors.</content></item>"
                + "<item type=\"2\"><title>Warrior</title></item></help>"));

            // The item of type 2 has no content elements, so only the type-1 item carries a
            // contentList.
            List<HelpTemplate> help = config.GetAllHelpConfig();
            Assert.Equal(2, help.Count);
            // Sorted by type, highest first.
            Assert.Equal(2u, help[0].type);
            Assert.Equal("Formation", help[1].title);
            // Each content element's path attribute, its subtitle attribute and its inner text
            // become path, title and contentStr.
            Assert.Equal("Texture02/001UI", help[1].contentList[0].path);
            Assert.Equal("Line-up", help[1].contentList[0].title);
            Assert.Equal("Place the warriors.", help[1].contentList[0].contentStr);
        }

        [Fact]
        public void LanguageTextTableAddsItsLinesToTheCurrentLanguage()
        {
            DbAccess db = OpenServerDB();
            LangTextConfig config = new LangTextConfig(UniqueTableName("lang_text"));

            Assert.True(config.CreateDBTableWithText(db, "key\tvalue\nconfigtests.greeting\tIt's a test\n"));
            // The table must be made before this call, because the lines it adds come from that
            // table.
            config.AddTextToCurrentLanguage();

            Assert.Equal("It's a test", LanguageManager.Instance.GetTextById("configtests.greeting"));
        }

        /// <summary>
        /// Each area query reads one column; asked first, it answers, and the maps are then read
        /// by id all the same.
        /// </summary>
        [Fact]
        public void MapAreaQueriesAskedFirstLeaveTheMapsReadableById()
        {
            DbAccess db = OpenServerDB();
            string table = UniqueTableName("map");
            // In the row template {0} fills ID, {1} the map type and {2} mapname. The area column
            // is 1 on every row, and the level-range column [1,100] is what GetAreaLimitById
            // returns as a Vector2.
            string row = "{0}\t{1}\t1\t0\t{2}\t[0,0]\t[0,0]\t\t\t\t\t[1,100]\t[]\t[]\t0\t0\t\t0\t\t[]\t\t\t0\t[]\t0\t0\t0\t0\t0\tMap/Town\tMap/TownFar\n";
            Assert.True(new MapConfig(table).CreateDBTableWithText(db, "ID\t地图类型\t大区域\t副本排序\tmapname\t初始位置\t角色初始位置\tAtlasPath\tSpriteName\tMapAtlasPath\tMapSpriteName\t等级段\t传送点\t装饰品ID\t名字\t传送目标ID\t场景特效\t特效几率\t背景音\t战斗坐标点\t战斗背景atlas\t战斗背景sprite\t普通星数\t星级奖励坐标\t普通星奖励\t精英星数\t精英星奖励\t英雄星数\t英雄星奖励\t地图资源\t远景图资源\n"
                + string.Format(row, 1, 1, "town") + string.Format(row, 2, 2, "camp")));

            // Each group of queries gets its own MapConfig on the same table, so every area query
            // is the first one its instance answers. Both rows share area 1, so GetAllArea lists
            // it once; map 2 is the type-2 row.
            MapConfig areas = new MapConfig(table);
            Assert.Equal(new List<uint> { 1 }, areas.GetAllArea());
            Assert.Equal("town", areas.GetMapById(1).mapName);
            Assert.Equal(2u, areas.GetDefaultDungeonMapId());

            MapConfig dungeons = new MapConfig(table);
            // Only the type-2 row counts as a dungeon of area 1.
            Assert.Equal(new List<uint> { 2 }, dungeons.GetAllDungeonMapByArea(1));
            Assert.Equal("camp", dungeons.GetMapById(2).mapName);

            MapConfig city = new MapConfig(table);
            // The area's city is map 1, the type-1 row.
            Assert.Equal(1u, city.GetAreaCity(1));
            Assert.Equal(new Vector2(1, 100), city.GetAreaLimitById(1));
        }

        [Fact]
        public void ConfigInstanceLoadsEveryShippedTableAndReadsThem()
        {
            DbAccess db = OpenServerDB();
            ConfigInstance configs = ConfigInstance.Instance();

            Assert.True(configs.LoadAllConfig());

            SqliteDataReader reader = db.Command("PRAGMA user_version");
            Assert.True(reader.Read());
            Assert.Equal((long)ConstVersion.CONFIG_DB_VERSION, Convert.ToInt64(reader.GetValue(0)));
            reader.Close();

            ItemBase box = configs.GetItem(5003);
            Assert.Equal(100u, box.ItemType);
            Assert.Equal("Treasure Box", box.m_ItemName);
            Assert.Equal(5001u, configs.GetConsumption(1).GetFirstConsumptionItem().first);
            Assert.Equal(1u, configs.GetLoot(7).allItems[5003]);
            Assert.Equal("error.3", configs.GetError(3).stringId);
            Assert.Equal(3001u, (configs.GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(3001).Id);
            // The role found has job 2 and gender 1, the same values as the first two arguments.
            RoleBase role = configs.GetRole(configs.GetRoleImageId(2, 1, 1));
            Assert.Equal(2u, role.m_Job);
            Assert.Equal(1u, role.m_Gender);
            Assert.Equal("Prefab/05Animation/Anim21", configs.GetFightAnimaById(21).m_PrefabPath);
            ExchangeConfig exchanges = configs.GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig;
            // The next-template lookup walks the ids in order: 0 gives compose id 1, 1 gives 40,
            // and 2, the maximum, gives null.
            Assert.Equal(2u, exchanges.GetMaxExchangeId());
            Assert.Equal(1u, exchanges.GetNextExchangeTemplateById(0).composeId);
            Assert.Equal(40u, exchanges.GetNextExchangeTemplateById(1).composeId);
            Assert.Null(exchanges.GetNextExchangeTemplateById(2));
            Assert.Contains(5001u, exchanges.GetAllItemsCanExchange());
            uint vipLevel = 0;
            // The level comes back through the ref argument; the return value tells whether the
            // function has an entry at all.
            Assert.True(configs.GetOpenFuncVIPLevel(data.EVIPControlType.VCT_AddMoveSpeed, ref vipLevel));
            Assert.Equal(1u, vipLevel);
            Assert.Equal(17u, configs.SCGetConstantValueById(905));
            Assert.Equal(1000u, configs.GetFightBuffById(1).allFightBuffVals[data.EFightBuffParams.EFB_OutterPowerRate]);
            Assert.Equal(3, configs.SCGetConstantArrayById(1801).Count);

            // Rows that are not there.
            Assert.Null(configs.GetItem(999999));
            Assert.Null(configs.GetFightAnimaById(999));
            Assert.Null(configs.GetError(999));
            Assert.Null(configs.GetRechargeByID(999));
        }

        /// <summary>
        /// Format "N" yields 32 hex digits without hyphens, so the name stays a plain identifier
        /// and is new on every call.
        /// </summary>
        static string UniqueTableName(string prefix)
        {
            return "test_" + prefix + "_" + Guid.NewGuid().ToString("N");
        }
    }
}
