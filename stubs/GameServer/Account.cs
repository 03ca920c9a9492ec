// Stand-in for the game's servers: the one account, with its one role kept in memory as the
// data.PBRole the client loads, plus what the HTTP side keeps (icons, feedback). No persistence.
using System;
using System.Collections.Generic;
using data;

namespace GameServerStandIn
{
    class Account
    {
        public PBRole Role;
        public readonly uint InitTime = Rules.Now();
        uint nextUid = 1;

        // State the client does not load with the role.
        public readonly List<PBMailGift> Mails = new List<PBMailGift>();
        public readonly HashSet<string> UsedCdKeys = new HashSet<string>();
        public readonly HashSet<uint> ThirtyDayDays = new HashSet<uint>();
        public uint ThirtyDayLastTime;
        public readonly List<uint> InviteRewardsGot = new List<uint>();
        public uint ArenaPoints;
        public uint ArenaRank = 50;
        /// <summary>The servants the role holds, and its own master (an other role, 0 for none)
        /// with the end of that hold and the times of its rounds against him.</summary>
        public readonly List<PBMySlaver> Slaves = new List<PBMySlaver>();
        public uint Master = Ids.OtherRoles[2];
        public uint MasterUntil;
        public readonly List<uint> Gainsts = new List<uint>();
        /// <summary>How many servants the role has captured, and the coins collected from them on the day begun at SlaveIncomeDay.</summary>
        public uint SlaveCaptures;
        public uint SlaveIncomeDay;
        public uint SlaveIncome;
        /// <summary>When the travelling shop last showed up (0: never), and what was bought there.</summary>
        public uint NpcShopSince;
        public readonly List<uint> NpcShopBought = new List<uint>();
        public uint WorldBossHp = Ids.WorldBossHp;
        public uint WorldBossMyHurt;
        public readonly List<PBLootReward> GambleBoard = new List<PBLootReward>();
        public readonly List<uint> GambleGrades = new List<uint>();
        public readonly List<uint> GambleOpened = new List<uint>();
        public readonly List<uint> GambleShown = new List<uint>();
        public readonly List<PBGambleRaffleWinInfo> GambleWins = new List<PBGambleRaffleWinInfo>();
        public readonly List<PBLootReward> LoginRaffleRewards = new List<PBLootReward>();
        public string IconPending;
        /// <summary>The blood fight: the spot (blood_fight.txt id) to take next, the stars held and
        /// the treasure waiting.</summary>
        public uint BloodFightSpot = 1;
        public uint BloodFightStars;
        /// <summary>The loot of the treasure spot the blood fight stands at, until handed in.</summary>
        public PBLootReward BloodFightTreasure;
        public uint ExpertAdvicesMet;
        public uint StageWins;
        public uint WrestSlotHeld;
        public uint WrestSlotSince;
        public uint WrestSlotEarned;
        public readonly Dictionary<uint, uint> Develops = new Dictionary<uint, uint>();
        public readonly Dictionary<uint, uint> FastBuys = new Dictionary<uint, uint>();
        /// <summary>When each arena exchange was made, by exchange id.</summary>
        public readonly Dictionary<uint, List<uint>> SwordExchanged = new Dictionary<uint, List<uint>>();
        public readonly List<protocol.GCRecvMessageNtf> Messages = new List<protocol.GCRecvMessageNtf>();
        public uint NextBill = 1;

        readonly Dictionary<string, byte[]> icons = new Dictionary<string, byte[]>();
        readonly List<string> feedbacks = new List<string>();

        public Account(bool withRole)
        {
            MasterUntil = InitTime + Tables.Constant(EServerIntegerConstants.SIC_SlaverTime);
            if (withRole)
                CreateRole(Ids.DefaultNick, Ids.DefaultGender, Ids.DefaultJob);
        }

        public bool HasRole { get { return Role != null; } }

        public PBUniqueId NewId()
        {
            PBUniqueId id = new PBUniqueId();
            id.server_id = Ids.ServerId;
            id.server_init_time = InitTime;
            id.id = nextUid++;
            return id;
        }

        public void CreateRole(string nick, uint gender, uint job)
        {
            Role = RoleFactory.Create(this, nick, gender, job);
            PBMailGift mail = new PBMailGift();
            mail.id = 1;
            mail.name = Ids.WelcomeMailTitle;
            mail.content = Ids.WelcomeMailTitle;
            mail.reward = Rules.ItemLoot(Ids.WelcomeMailItem, 1);
            Mails.Add(mail);
            // The enemy robbed the role and won a joust against it before: the system messages of
            // both wait for the role (the joust's one offers the counter-attack).
            uint enemy = Ids.OtherRoles[1];
            foreach (protocol.ESystemMessageType type in new[] { protocol.ESystemMessageType.SMT_Rob, protocol.ESystemMessageType.SMT_InstanceJoustLost })
            {
                protocol.GCRecvMessageNtf msg = new protocol.GCRecvMessageNtf();
                msg.type = (uint)protocol.EMessageType.MT_System;
                msg.sub_type = (uint)type;
                msg.sender = enemy;
                msg.target = Ids.RoleId;
                msg.timestamp = InitTime;
                msg.seq = (uint)Messages.Count + 1;
                msg.nick = Ids.OtherNicks[1];
                msg.message = new PBMessageDB();
                msg.message.message = type == protocol.ESystemMessageType.SMT_Rob ? Ids.OtherNicks[1] + " robbed you." : Ids.OtherNicks[1] + " won a joust against you.";
                Messages.Add(msg);
            }
        }

        public string StoreIcon(string roleId, byte[] data)
        {
            lock (icons)
            {
                string name = "icon_" + roleId + "_" + (icons.Count + 1) + ".png";
                icons[name] = data;
                return name;
            }
        }

        public byte[] GetIcon(string name)
        {
            lock (icons)
            {
                byte[] data;
                return name != null && icons.TryGetValue(name, out data) ? data : null;
            }
        }

        public int AddFeedback(string title)
        {
            lock (feedbacks)
            {
                feedbacks.Add(title);
                return feedbacks.Count;
            }
        }

        public List<string> Feedbacks()
        {
            lock (feedbacks)
                return new List<string>(feedbacks);
        }
    }
}
