// Stand-in for the game's servers: every config id the server stand-in uses, in one place, so they
// can be aligned with the config data that the client ships (ItemConfig, WarriorConfig,
// DungeonConfig, InnConfig, GiftConfig, ...). Template ids of warriors, equipment, skills, gems,
// form books and items are ItemConfig ids, as the client looks each up with GetItem(template_id).
using System.Collections.Generic;

namespace GameServerStandIn
{
    enum Kind { Warrior, Equip, Skill, Gem, FormBook, Item, Soul, Box, Fragment }

    /// <summary>One template: kind, quality, a sub type (equip type, warrior of a soul, item of a
    /// box) and a base value (hp for warriors, main stat for equips, skills and gems).</summary>
    class Template
    {
        public uint Id;
        public Kind Kind;
        public uint Quality;
        public uint Sub;
        public uint Value;
        public Template(uint id, Kind kind, uint quality, uint sub, uint value)
        {
            Id = id; Kind = kind; Quality = quality; Sub = sub; Value = value;
        }
    }

    /// <summary>One dungeon stage (DungeonConfig id): its type, the monster's level, hp and attack,
    /// the stamina it costs, and what a win gives.</summary>
    class Dungeon
    {
        public uint Id;
        public uint Type;
        public uint MapId;
        public uint Level;
        public uint Hp;
        public uint Attack;
        public uint Stamina;
        public uint Coin;
        public uint Exp;
        public uint DropItem;
        public Dungeon(uint id, uint type, uint mapId, uint level, uint hp, uint attack, uint stamina, uint coin, uint exp, uint dropItem)
        {
            Id = id; Type = type; MapId = mapId; Level = level; Hp = hp; Attack = attack; Stamina = stamina; Coin = coin; Exp = exp; DropItem = dropItem;
        }
    }

    /// <summary>A priced offer: id, what it gives (template and count), price and whether the
    /// price is gold (else coins).</summary>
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

        /// <summary>The hero warrior of a job (1..2) and gender (1 male, 2 female): 1001..1004.</summary>
        public static uint HeroTemplate(uint job, uint gender)
        {
            return 1000 + (job - 1) * 2 + gender;
        }

        // Starting values of the role.
        public const uint StartCoin = 100000;
        public const uint StartGold = 1000;
        // The HUD has room for two digits of stamina (MainMenu shows "??" above 99).
        public const uint StartStamina = 60;
        public const uint MaxStamina = 60;
        public const uint StartAuthenticAir = 50;
        public const uint MaxAuthenticAir = 50;

        // Warriors (cards): 2001 is in the formation, 2002 and 2003 wait in the bag.
        public const uint CardInFormation = 2001;
        public static readonly uint[] CardsInBag = { 2002, 2003 };
        /// <summary>The bag card that starts at level 2 (experience transfer takes cards from level 2).</summary>
        public const uint CardAtLevel2 = 2003;
        // Equipment: 3001 worn by the hero, the others in the bag.
        public const uint HeroWeapon = 3001;
        public static readonly uint[] EquipsInBag = { 3002, 3003, 3004 };
        // Skills: 4001 on the hero at pos 1, the others in the bag.
        public const uint HeroSkill = 4001;
        public static readonly uint[] SkillsInBag = { 4002, 4003 };
        public static readonly uint[] FormBooksInBag = { 7001, 7002 };
        /// <summary>Items in the bag at the start: template id and count.</summary>
        public static readonly uint[,] ItemsInBag =
        {
            { 5001, 10 },   // exp pill
            { 5002, 2 },    // rename card
            { 5003, 3 },    // treasure box (opens into ItemBoxLoot)
            { 5004, 5 },    // quality-up stone (hero quality upgrade)
            { 5005, 20 },   // star stone (warrior star upgrade)
            { 5006, 10 },   // develop pill (warrior develop)
            { 8001, 30 },   // soul of warrior 2004 (soul recruit)
            { 6001, 5 },    // gem (inlay, synthesis)
            { 6002, 2 },    // gem
            { 9001, 5 },    // fragments of equipment 3003 (rob list, compose)
            { 5008, 2 },    // wine (expert advice at double reward)
            { 5009, 1 },    // transfer pills, one of each tier (experience transfer)
            { 5010, 1 },
            { 5011, 1 },
            { 5012, 2 },    // meridian pills (acupoint change after the free ones)
        };

        public const uint ExpPill = 5001;
        public const uint RenameCard = 5002;
        public const uint QualityStone = 5004;
        public const uint StarStone = 5005;
        public const uint DevelopPill = 5006;
        /// <summary>Experience transfer: the pill each transmission type takes (consumptions 10 to 12,
        /// server constants 7005 to 7007) and the percentage it carries over (constants 7001 to 7003, in
        /// ten-thousandths).</summary>
        public static readonly uint[] TransferPills = { 5009, 5010, 5011 };
        public static readonly uint[] TransferPercents = { 50, 80, 100 };
        /// <summary>Wine: an expert advice at double reward takes as many as its type (consumptions 13 to 15).</summary>
        public const uint AdviceWine = 5008;
        /// <summary>The blood fight's monster (MonsterConfig id, as blood_fight.txt names for its first spot).</summary>
        public const uint BloodFightMonster = 101;

        public static readonly Template[] Templates =
        {
            new Template(1001, Kind.Warrior, 3, 1, 500),
            new Template(1002, Kind.Warrior, 3, 1, 480),
            new Template(1003, Kind.Warrior, 3, 2, 450),
            new Template(1004, Kind.Warrior, 3, 2, 430),
            new Template(1005, Kind.Warrior, 4, 1, 650),   // hero after one quality upgrade
            new Template(2001, Kind.Warrior, 2, 1, 400),
            new Template(2002, Kind.Warrior, 2, 2, 380),
            new Template(2003, Kind.Warrior, 3, 1, 420),
            new Template(2004, Kind.Warrior, 3, 2, 440),
            new Template(2005, Kind.Warrior, 4, 1, 520),
            new Template(3001, Kind.Equip, 2, 1, 40),      // weapon
            new Template(3002, Kind.Equip, 2, 4, 30),      // clothes
            new Template(3003, Kind.Equip, 2, 2, 20),      // hat
            new Template(3004, Kind.Equip, 1, 1, 25),      // weapon (to feed to others)
            new Template(4001, Kind.Skill, 2, 0, 60),
            new Template(4002, Kind.Skill, 2, 0, 50),
            new Template(4003, Kind.Skill, 1, 0, 30),
            new Template(5001, Kind.Item, 1, 0, 100),      // exp pill: value = exp
            new Template(5002, Kind.Item, 2, 0, 0),
            new Template(5003, Kind.Box, 2, 0, 0),
            new Template(5004, Kind.Item, 3, 0, 0),
            new Template(5005, Kind.Item, 2, 0, 0),
            new Template(5006, Kind.Item, 1, 0, 0),
            new Template(5008, Kind.Item, 1, 0, 0),        // wine
            new Template(5009, Kind.Item, 1, 0, 0),        // transfer pills (consumptions 10 to 12)
            new Template(5010, Kind.Item, 1, 0, 0),
            new Template(5011, Kind.Item, 1, 0, 0),
            new Template(5012, Kind.Item, 1, 0, 0),        // meridian pill (consumption 16)
            new Template(6001, Kind.Gem, 1, 6003, 15),     // gem; sub = the gem three of it make
            new Template(6002, Kind.Gem, 1, 6004, 15),
            new Template(6003, Kind.Gem, 2, 0, 40),
            new Template(6004, Kind.Gem, 2, 0, 40),
            new Template(7001, Kind.FormBook, 2, 0, 20),
            new Template(7002, Kind.FormBook, 1, 0, 10),
            new Template(8001, Kind.Soul, 3, 2004, 0),     // soul of warrior 2004
            new Template(9001, Kind.Fragment, 2, 3003, 0), // fragment of equipment 3003 (rob, compose)
        };

        /// <summary>Gems needed to make one of the next level.</summary>
        public const uint GemsPerSynthesis = 3;
        /// <summary>Acupoints (AcupointConfig ids) a meridian position can get; one per position index.</summary>
        public static readonly uint[] Acupoints = { 1, 2, 3 };
        /// <summary>Acupoint changes: free ones a day (server constant 3103), then a meridian pill
        /// each (consumption 16, constant 3102).</summary>
        public const uint FreeAcupointChanges = 3;
        public const uint MeridianPill = 5012;
        public const uint AcupointExpPerItem = 10;
        /// <summary>Acupoint level cap (server constant 3100) and the exp a level takes: formula
        /// acupoint_level_exp over the AcupointConfig rows (100 exp, growth 10, quality 2).</summary>
        public const uint AcupointMaxLevel = 10;
        public static uint AcupointLevelUpExp(uint level)
        {
            return (100 + 10 * level) * 2;
        }
        /// <summary>Warrior develop: a pill and coins per try; the hp it may add at most.</summary>
        public const uint DevelopCoin = 500;
        public const uint DevelopMaxHp = 50;
        /// <summary>Hero quality upgrade price in coins per quality stone it takes.</summary>
        public const uint UpQualityCoin = 1000;
        public const uint MaxStars = 10;

        /// <summary>What a treasure box (5003) gives when used.</summary>
        public static readonly uint[,] ItemBoxLoot = { { 5001, 2 }, { 6001, 1 } };

        /// <summary>Fragments that make one item, and the fragment others hold for robbing.</summary>
        public const uint FragmentsPerCompose = 5;
        public const uint RobFragment = 9001;

        /// <summary>Souls a warrior held already comes as.</summary>
        public const uint SoulsPerDuplicate = 10;
        /// <summary>Star stones the hero pays for each star (consumption 27).</summary>
        public const uint StarStonesPerStar = 5;
        /// <summary>Warrior stars (server constant 143), and the coins and souls of a card's first
        /// star by its quality (warrior_upgrade_star), times the star reached.</summary>
        public const uint MaxWarriorStars = 5;
        public static readonly Dictionary<uint, uint[]> StarCardCost = new Dictionary<uint, uint[]>
        {
            { 4, new uint[] { 1000, 10 } }, { 3, new uint[] { 800, 8 } }, { 2, new uint[] { 500, 5 } },
        };
        /// <summary>The hero after a quality upgrade, by hero template.</summary>
        public static readonly Dictionary<uint, uint> NextQualityHero = new Dictionary<uint, uint>
        {
            { 1001, 1005 }, { 1002, 1005 }, { 1003, 1005 }, { 1004, 1005 },
        };

        public static readonly Dungeon[] Dungeons =
        {
            //          id,   type, map, lvl, hp,   atk, sta, coin, exp, drop
            new Dungeon(101,  1,    1,   1,   300,  40,  5,   200,  50,  5001),
            new Dungeon(102,  1,    1,   2,   600,  70,  5,   300,  80,  3004),
            new Dungeon(103,  1,    1,   5,   5000, 400, 6,   500,  120, 5005),
            new Dungeon(1000101, 2,    1,   3,   900,  90,  10,  600,  150, 6001),
            new Dungeon(2000101, 3,    1,   4,   1200, 110, 12,  800,  200, 8001),
        };
        /// <summary>The warrior each stage's monster fields (MonsterConfig of the stage's object id,
        /// its warrior at position 1): the client names and draws a fighter by its ItemConfig id.</summary>
        public static readonly Dictionary<uint, uint> DungeonMonsters = new Dictionary<uint, uint>
        {
            { 101, 2001 }, { 102, 2002 }, { 103, 2005 }, { 1000101, 2003 }, { 2000101, 2004 },
        };
        /// <summary>Daily wins allowed on a stage.</summary>
        public const uint DailyKills = 10;

        // Inn (InnConfig ids): free summons at both inns the client shows (EIT_Middle, EIT_Final),
        // paid summons (gold) at the final one; a series is ten paid ones. The client counts
        // daily_free_times as the free summons used today.
        public const uint InnFree = 2;
        public const uint InnPay = 3;
        public const uint InnPayGold = 100;
        public const uint InnFreePerDay = 1;
        // The client shows each summon as a new warrior's card or, for a warrior held already,
        // as its soul: the pool holds warriors that have a soul.
        public static readonly uint[] InnPool = { 2004 };

        /// <summary>Store goods (goods_id, template, count, price in gold).</summary>
        public static readonly Offer[] StoreGoods =
        {
            new Offer(1, 5001, 5, 50, true),
            new Offer(2, 5003, 1, 80, true),
            new Offer(3, 5005, 10, 120, true),
        };

        /// <summary>Gift packs (GiftConfig ids): template, count, price (0 = free).</summary>
        public static readonly Offer[] Gifts =
        {
            new Offer(1, 5003, 2, 0, true),
            new Offer(2, 5001, 10, 100, true),
            new Offer(3, 5003, 2, 200, true),
            new Offer(4, 5001, 1, 0, true),
            new Offer(5, 5003, 2, 400, true),
            new Offer(6, 5003, 2, 800, true),
            new Offer(7, 5001, 1, 0, true),
        };

        /// <summary>Travelling shop goods (index in the shop).</summary>
        public static readonly Offer[] NpcShopGoods =
        {
            new Offer(0, 5001, 3, 3000, false),
            new Offer(1, 6001, 1, 50, true),
            new Offer(2, 8001, 5, 5000, false),
        };
        public const uint NpcShopRefreshGold = 20;

        /// <summary>Black-market exchanges (ExchangeConfig id): give 3 of the item, get the reward.</summary>
        public static readonly Offer[] Exchanges =
        {
            new Offer(1, 5001, 3, 0, false),
        };
        public const uint ExchangeReward = 5003;

        /// <summary>Arena point exchanges (SwordExchangeConfig id): template, count, points.</summary>
        public static readonly Offer[] SwordExchanges =
        {
            new Offer(1, 5001, 2, 10, false),
            new Offer(2, 5003, 1, 30, false),
        };

        /// <summary>Recharge options (pay id, gold, price in yuan).</summary>
        public static readonly uint[,] RechargeOptions = { { 1, 60, 6 }, { 2, 300, 30 } };

        /// <summary>Gift codes that the CD-key dialog accepts once each, and what they give.</summary>
        public static readonly Dictionary<string, uint> CdKeys = new Dictionary<string, uint>
        {
            { "STANDIN1", 5003 },
            { "STANDIN2", 5001 },
        };
        public const uint InviteReward = 5001;
        /// <summary>Invite rewards (InviteRewardConfig rows): id, progress type (1 level, 2 recharge),
        /// its level or amount, the invited players needed, and the coins of its loot.</summary>
        public static readonly uint[,] InviteRewards = { { 1, 1, 1, 1, 300 } };
        /// <summary>The levels of the players who came with the role's invite code.</summary>
        public static readonly uint[] InviteeLevels = { 3 };

        // Other players the stand-in shows (robots of the arena, rob, friends and slaves): role id,
        // nick, level and a card warrior.
        public static readonly uint[] OtherRoles = { 20001, 20002, 20003 };
        public static readonly string[] OtherNicks = { "Rival A", "Rival B", "Rival C" };
        public static readonly uint[] OtherLevels = { 3, 6, 10 };
        public static readonly uint OtherWarrior = 2003;

        /// <summary>World boss: id (the MonsterConfig id of WorldBossConfig's boss), hp, attack.</summary>
        public const uint WorldBossId = 201;
        public const uint WorldBossHp = 100000;
        public const uint WorldBossAttack = 100;

        /// <summary>Mail gifts the role holds at the start: title and its reward item.</summary>
        public const string WelcomeMailTitle = "Welcome";
        public const uint WelcomeMailItem = 5003;

        /// <summary>Daily sign-in reward (coins) and online reward (coins).</summary>
        public const uint SignInCoin = 1000;
        public const uint OnlineRewardCoin = 1000;
        /// <summary>Online rewards (SignInRewardConfig ids 1..): the wait after the last one.</summary>
        public static readonly uint[] OnlineRewardCd = { 60, 120 };
        /// <summary>Timing reward (feast) types and the stamina each gives.</summary>
        public static readonly uint[] TimingRewardTypes = { 1, 2 };
        public const uint TimingRewardStamina = 30;
        /// <summary>30-day sign-in: one reward item a day.</summary>
        public const uint ThirtyDayItem = 5001;
        /// <summary>Login raffle prizes (item, count), one drawn per card; free flips a day.</summary>
        public static readonly uint[,] LoginRafflePool = { { 5001, 2 }, { 5003, 1 }, { 6001, 1 }, { 5005, 5 } };
        public const uint LoginRaffleFlips = 1;
        /// <summary>The cards of the login raffle panel (its view 027ChouJiang has six).</summary>
        public const int LoginRaffleCards = 6;
        /// <summary>Gamble board: prizes (item, count) and the gold of the 1st, 2nd and 3rd draw.</summary>
        public static readonly uint[,] GamblePool = { { 5001, 1 }, { 5001, 3 }, { 5003, 1 }, { 6001, 1 }, { 6002, 1 }, { 5005, 5 }, { 8001, 5 }, { 6002, 3 } };
        public static readonly uint[] GambleGold = { 10, 20, 30 };
        /// <summary>Free gamble draws a day (server constant 10006) and the gold of a board refresh
        /// (constant 10005; no refresh is free).</summary>
        public const uint GambleFreeDraws = 1;
        public const uint GambleRefreshGold = 20;
        /// <summary>Slaves: coins a flog or a collection gives.</summary>
        public const uint SlaveCollectCoin = 300;

        /// <summary>Daily targets (DailyTargetConfig types): stage wins, logging in, and the reward
        /// (the coins of their loot).</summary>
        public const uint DailyTargetWins = 1;
        public const uint DailyTargetLogin = 4;
        public const uint DailyTargetCoin = 300;
        /// <summary>The running activity the notice panel lists.</summary>
        public const uint ActivityType = 1;
        public const string ActivityTitle = "Stand-in activity";
        /// <summary>The open_panel row (config) of the ranking list, where the activity's line leads.</summary>
        public const uint RankingPanel = 6;
        /// <summary>Renaming without a rename card costs this gold.</summary>
        public const uint RenameGold = 100;

        /// <summary>Expert advice types the role gets at the start.</summary>
        public static readonly uint[] ExpertAdvices = { 1 };

    }
}

namespace GameServerStandIn
{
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
