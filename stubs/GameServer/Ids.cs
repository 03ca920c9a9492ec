// Stand-in for the game's servers: its own choices, which no shipped table holds: the one account
// and its role at the start, the other players it shows, its store, shop and raffle goods, the
// rewards and prices no table holds and its error codes. Every config id here is an ItemConfig (item.txt) id; costs, rewards and limits of
// the shipped tables are read from them (Tables.cs).
using System.Collections.Generic;

namespace GameServerStandIn
{
    /// <summary>A priced offer the stand-in sells: id, what it gives (template and count), price
    /// and whether the price is gold (else coins).</summary>
    class Offer
    {
        public uint Id;
        public uint Template;
        public uint Num;
        public uint Price;
        public bool Gold;
        public Offer(uint id, uint template, uint num, uint price, bool gold)
        {
            Id = id; Template = template; Num = num; Price = price; Gold = gold;
        }
    }

    static class Ids
    {
        public const uint ServerId = 1;
        public const string ServerName = "Stand-in server";

        public const uint RoleId = 10001;
        public const string DefaultNick = "Hero";
        public const uint DefaultJob = 1;
        public const uint DefaultGender = 1;

        // Starting values of the role.
        public const uint StartCoin = 100000;
        public const uint StartGold = 1000;
        // The HUD has room for two digits of stamina (MainMenu shows "??" above 99).
        public const uint StartStamina = 60;
        public const uint MaxStamina = 60;
        public const uint StartAuthenticAir = 50;
        // The title the role holds (title.txt ID).
        public const uint StartTitle = 1;
        public const uint MaxAuthenticAir = 50;

        // Warriors (cards): 2001 is in the formation, 2002 and 2003 wait in the bag.
        public const uint CardInFormation = 2001;
        public static readonly uint[] CardsInBag = { 2002, 2003 };
        /// <summary>The bag card that starts at level 2 (experience transfer takes cards from level 2).</summary>
        public const uint CardAtLevel2 = 2003;
        // Equipment, all in the bag: the hero's weapon slot starts empty, for the first-equipment
        // guide (tutorial module 3) to fill.
        public static readonly uint[] EquipsInBag = { 3001, 3002, 3003, 3004 };
        // Skills: 4001 on the hero at pos 1, the others in the bag.
        public const uint HeroSkill = 4001;
        public static readonly uint[] SkillsInBag = { 4002, 4003 };
        public static readonly uint[] FormBooksInBag = { 7001, 7002 };
        /// <summary>Items in the bag at the start: template id and count.</summary>
        public static readonly uint[,] ItemsInBag =
        {
            { 5001, 10 },   // exp pill
            { 5002, 2 },    // rename card
            { 5003, 3 },    // treasure box
            { 5004, 5 },    // quality-up stone (hero quality upgrade)
            { 5005, 20 },   // star stone (warrior star upgrade)
            { 5006, 10 },   // develop pill (warrior develop)
            { 8001, 30 },   // soul of warrior 2004 (soul recruit)
            { 6001, 5 },    // gems (inlay)
            { 6002, 2 },
            { 9001, 5 },    // fragments of equipment 3003 (rob list, compose)
            { 5008, 2 },    // wine (expert advice at double reward)
            { 5009, 1 },    // transfer pills, one of each tier (experience transfer)
            { 5010, 1 },
            { 5011, 1 },
            { 5012, 2 },    // meridian pills (acupoint change after the free ones)
            { 5007, 5 },    // horns (world chat)
        };
        /// <summary>The item whose use gives its swallow exp to the hero (the other usable items
        /// are boxes).</summary>
        public const uint ExpPill = 5001;

        /// <summary>Expert advice types the role holds at the start.</summary>
        public static readonly uint[] ExpertAdvices = { 1 };

        /// <summary>Store goods (goods_id, template, count, price in gold).</summary>
        public static readonly Offer[] StoreGoods =
        {
            new Offer(1, 5001, 5, 50, true),
            new Offer(2, 5003, 1, 80, true),
            new Offer(3, 5005, 10, 120, true),
            // The avatar card that an avatar change costs (consumption row 9), where the change's
            // lack dialog leads (the store's first tab).
            new Offer(4, 5013, 1, 20, true),
            // The horn that a world chat line costs, where the chat's lack dialog leads.
            new Offer(5, 5007, 1, 10, true),
        };

        /// <summary>Travelling shop goods (index in the shop).</summary>
        public static readonly Offer[] NpcShopGoods =
        {
            new Offer(0, 5001, 3, 3000, false),
            new Offer(1, 6001, 1, 50, true),
            new Offer(2, 8001, 5, 5000, false),
        };
        /// <summary>How long a travelling shop met in a stage win stays.</summary>
        public const uint NpcShopStay = 3600;

        /// <summary>Recharge options (pay id, gold, price in yuan).</summary>
        public static readonly uint[,] RechargeOptions = { { 1, 60, 6 }, { 2, 300, 30 } };

        /// <summary>Gift codes that the CD-key dialog accepts once each, and what they give.</summary>
        public static readonly Dictionary<string, uint> CdKeys = new Dictionary<string, uint>
        {
            { "STANDIN1", 5003 },
            { "STANDIN2", 5001 },
        };
        /// <summary>The levels of the players who came with the role's invite code.</summary>
        public static readonly uint[] InviteeLevels = { 3 };

        // Other players the stand-in shows (robots of the arena, rob, friends and slaves): role id,
        // nick, level and a card warrior. The second one robbed the role and jousted it; the third
        // holds it as a servant.
        public static readonly uint[] OtherRoles = { 20001, 20002, 20003 };
        public static readonly string[] OtherNicks = { "Rival A", "Rival B", "Rival C" };
        public static readonly uint[] OtherLevels = { 3, 6, 10 };
        /// <summary>The others' best blood fight spots (blood_fight.txt ids), for its ranking.</summary>
        public static readonly uint[] OtherBloodFightSpots = { 1, 3, 5 };
        public static readonly uint OtherWarrior = 2003;
        /// <summary>Coins a joust takes from its loser, per level of the rival.</summary>
        public const uint JoustCoinPerLevel = 100;

        /// <summary>World boss hp and attack.</summary>
        public const uint WorldBossHp = 100000;
        public const uint WorldBossAttack = 100;

        // Rewards and prices that no shipped table holds.
        /// <summary>Coins a blood fight win gives per difficulty (1..3) of its fight.</summary>
        public const uint BloodFightCoinPerDifficulty = 200;
        /// <summary>Coins a rob gives when it takes no fragment.</summary>
        public const uint RobFailedCoin = 100;
        /// <summary>Coins a won inner-power contest gives.</summary>
        public const uint InterveneWinCoin = 100;
        /// <summary>Coins and arena points an arena win gives (sword_reward.txt holds the points a
        /// rank earns every 10 minutes, which the stand-in does not pay over time).</summary>
        public const uint ArenaWinCoin = 300;
        public const uint ArenaWinPoints = 10;
        /// <summary>Gold a warrior's develop reset takes (the client shows no price; the server
        /// constants hold no SIC_WarriorResetDevelopConsume row).</summary>
        public const uint DevelopResetGold = 20;

        /// <summary>Mail gifts the role holds at the start: title and its reward item.</summary>
        public const string WelcomeMailTitle = "Welcome";
        public const uint WelcomeMailItem = 5003;

        /// <summary>30-day sign-in: one reward item a day.</summary>
        public const uint ThirtyDayItem = 5001;
        /// <summary>Login raffle prizes (item, count), one drawn per card; one of each, as a card
        /// shows any item prize (LoginRafflePanel.InitOneSlot).</summary>
        public static readonly uint[,] LoginRafflePool = { { 5001, 1 }, { 5003, 1 }, { 6001, 1 }, { 5005, 1 }, { 8002, 1 } };
        /// <summary>The cards of the login raffle panel (its view 027ChouJiang has six).</summary>
        public const int LoginRaffleCards = 6;
        /// <summary>Gamble board: prizes (item, count), the grand prize last, and the gold of the
        /// 1st, 2nd and 3rd draw.</summary>
        public static readonly uint[,] GamblePool = { { 5001, 1 }, { 5001, 3 }, { 5003, 1 }, { 6001, 1 }, { 6002, 1 }, { 5005, 5 }, { 8001, 5 }, { 6002, 3 } };
        public static readonly uint[] GambleGold = { 10, 20, 30 };

        /// <summary>The running activity the notice panel lists.</summary>
        public const uint ActivityType = 1;
        public const string ActivityTitle = "Stand-in activity";
        /// <summary>The open_panel row (config) of the ranking list, where the activity's line leads.</summary>
        public const uint RankingPanel = 6;
    }

    /// <summary>Error codes of the replies (ErrorConfig ids). The client opens fast-buy on 2
    /// (coins), recharge on 3 (gold), stamina buy on 7 and energy buy on 8; 20000 + item id means
    /// that item is lacking.</summary>
    static class Err
    {
        public const uint Ok = 0;
        public const uint Failed = 1;
        public const uint NoCoin = 2;
        public const uint NoGold = 3;
        public const uint NotFound = 4;
        public const uint Limit = 5;
        public const uint MaxLevel = 6;
        public const uint NoStamina = 7;
        public const uint NoAuthenticAir = 8;
        public const uint BadName = 9;
        public const uint Unpaid = 10;
        public const uint ItemBase = 20000;
    }
}
