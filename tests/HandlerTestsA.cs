/*
 * Each test hands a protocol message to TestSetup's Deal under its type name and then reads what
 * the handler left in the shared singletons: HeroData, LocalCacheInfoController and
 * GetRewardController. An error test passes a nonzero err_code and checks the "error code:N" line
 * in the list Deal returns, then checks that the earlier state is unchanged. The "CSocket"
 * collection keeps xUnit from running these classes in parallel with each other. This matters
 * because they all share the same HeroData instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The game scene's replies of GSNetManager.WorldBossAndMap.cs (test fight .. game settings):
    /// each goes in through DealPacket, as the socket hands it over, and changes the data its screen
    /// shows; an error reply only shows the error.
    /// </summary>
    [Collection("CSocket")]
    public class HandlerTestsA
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so UseShippedFiles runs again before each
        /// test.
        /// </summary>
        public HandlerTestsA()
        {
            UseShippedFiles();
        }

        [Fact]
        public void AnErrorReplyOnlyShowsItsErrorCode()
        {
            // Only the log is checked here; the reply carries nothing else to apply.
            List<string> logs = Deal("protocol.GCRefreshNpcShopAck", new protocol.GCRefreshNpcShopAck { err_code = 101 });

            Assert.Contains("error code:101", logs);
        }

        [Fact]
        public void ARefusedSignInKeepsTheConsecrateStateTheAnecdotesPageShows()
        {
            // This first, accepted reply sets 3 consecrate days. The refused reply below checks
            // against that value.
            Deal("protocol.GCSignInAck", new protocol.GCSignInAck
            {
                consecrate = new data.PBConsecrate { consecrate_days = 3, last_consecrate_time = 1000 },
            });
            Assert.Equal(3u, HeroData.Instance.GetConsectateInfo().consecrate_days);

            // The refused reply carries 9 days. The assertion below still reads 3, so a reply with
            // err_code 102 is not applied.
            List<string> logs = Deal("protocol.GCSignInAck", new protocol.GCSignInAck
            {
                err_code = 102,
                consecrate = new data.PBConsecrate { consecrate_days = 9 },
            });
            Assert.Contains("error code:102", logs);
            Assert.Equal(3u, HeroData.Instance.GetConsectateInfo().consecrate_days);
        }

        [Fact]
        public void GameSettingsAreChangedAndDeletedAsTheServerTells()
        {
            Deal("protocol.GCGameSettingChangeNtf", new protocol.GCGameSettingChangeNtf
            {
                id = (uint)data.EClientSaveData.LastHardDungeon,
                int_val = 7,
                str_val = "",
            });
            // A setting is read back by its EClientSaveData id. The value 7 comes from int_val,
            // and the empty str_val is ignored here.
            Assert.Equal(7u, HeroData.Instance.GameSettingGetValue(data.EClientSaveData.LastHardDungeon).int_val);

            Deal("protocol.GCDelGameSettingNtf", new protocol.GCDelGameSettingNtf { id = (uint)data.EClientSaveData.LastHardDungeon });
            // After the delete, the getter returns null rather than an empty entry.
            Assert.Null(HeroData.Instance.GameSettingGetValue(data.EClientSaveData.LastHardDungeon));
        }

        [Fact]
        public void AnotherPlayersInfoAnswersWhoWaitsForItAndStaysInTheCache()
        {
            Manager();
            PlayerBaseInfo waited = null;
            // The callback is registered before any reply exists. It fires only when the ack for
            // role 4242 is dealt.
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(4242u, (info, obj) => waited = info, null);

            Deal("protocol.GCGetRoleBaseInfoAck", new protocol.GCGetRoleBaseInfoAck
            {
                role_base = new data.PBRoleBaseInfo { role_id = 4242, existance = true, nick = "Mei", level = 12 },
            });
            Assert.Equal("Mei", waited.baseInfo.nick);
            // The overload without a callback answers straight from the cache filled by that ack.
            Assert.Equal(12u, LocalCacheInfoController.Instance.GetPlayerBaseInfo(4242u).baseInfo.level);

            protocol.GCGetRoleInfoAck all = new protocol.GCGetRoleInfoAck { role_id = 4243, existance = true };
            all.props.Add(new data.PBIntRoleVar { id = (uint)data.ERoleIntVars.RV_INT_Coin, val = 500 });
            // This is a different role (4243) whose full info carries only the coin var, set to
            // 500.
            Deal("protocol.GCGetRoleInfoAck", all);

            PlayerAllInfo cached = null;
            // The assertions read cached on the next line, so this callback has already run from
            // the cache.
            LocalCacheInfoController.Instance.GetAllPlayerInfo(4243u, (info, obj) => cached = info, null);
            // RV_INT_RoleId was never in props, yet it reads 4243. The ack's role_id field lands
            // among the int vars.
            Assert.Equal(4243u, cached.allInfo.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId));
            Assert.Equal(500u, cached.allInfo.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin));
            // The other player's coins are not the hero's.
            Assert.NotEqual(500u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin));
        }

        [Fact]
        public void AnotherPlayerWithoutWarriorsShowsNoHeroLevelOrName()
        {
            Manager();
            // The ack carries no warriors. The cached info must still answer level 0 and an empty
            // name instead of failing.
            Deal("protocol.GCGetRoleInfoAck", new protocol.GCGetRoleInfoAck { role_id = 4244, existance = true });

            PlayerAllInfo cached = null;
            LocalCacheInfoController.Instance.GetAllPlayerInfo(4244u, (info, obj) => cached = info, null);
            Assert.Equal(0u, cached.allInfo.HeroLevel);
            Assert.Equal(string.Empty, cached.allInfo.HeroName);
        }

        /// <summary>
        /// A rob's stamp keeps a fragment kind the role does not hold in the rob list (the
        /// kind of RobbedFragmentJoinsTheSetAndTheComposeTakesItsCount is held throughout, so
        /// there the stamp adds nothing).
        /// </summary>
        [Fact]
        public void ARobbedFragmentKindStaysInTheRobListForAWhile()
        {
            LoadConfigs();
            Manager();
            uint now = LocalServerTimeManager.Instance.GetNowTime();
            // Item 8001 is a card fragment (the healer's soul) of equality flag 2004, the healer.
            Deal("protocol.GCRobInfoChangeNtf", new protocol.GCRobInfoChangeNtf { template_id = 8001, timestamp = now + 1 });

            // The stamp is stored under the item type and flag 2004, not under template id 8001.
            // Using now + 1 puts it just past the server's current time.
            Assert.Equal(now + 1, HeroData.Instance.GetRobFlagLastTimeStamp((uint)data.EItemType.IT_CardFragment, 2004));
            Assert.Contains(2004u, HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.IT_CardFragment));
        }

        [Fact]
        public void TheWorldBossLastHitLootIsShownWithItsTitle()
        {
            LoadConfigs();
            // Showing a reward needs the game scene, which this scope provides until disposed.
            using (GameScene())
            {
                // Loot(5003, 2) is two of item 5003, and the reward list shows it as "Treasure Box
                // x2".
                Deal("protocol.CGWorldBossLastHurtNtf", new protocol.CGWorldBossLastHurtNtf { loot_reward = Loot(5003, 2) });

                Assert.Equal(new List<string> { "Treasure Box x2" }, ShownRewards());
                // The title is the UILabel on the reward controller's "title" child.
                Assert.Equal("Last hit", GetRewardController.Instance.transform.Find("title").GetComponent<UILabel>().text);
            }
        }
    }
}
