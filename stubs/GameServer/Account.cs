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
        public readonly List<uint> Slaves = new List<uint>();
        public uint NpcShopRefreshes;
        public readonly List<uint> NpcShopBought = new List<uint>();
        public uint WorldBossHp = Ids.WorldBossHp;
        public uint WorldBossMyHurt;
        public readonly List<PBLootReward> GambleBoard = new List<PBLootReward>();
        public readonly List<uint> GambleOpened = new List<uint>();
        public readonly List<uint> GambleShown = new List<uint>();
        public uint GambleRefreshes;
        public readonly List<PBLootReward> LoginRaffleRewards = new List<PBLootReward>();
        public readonly List<uint> SlaveMsgs = new List<uint>();
        public string IconPending;
        public uint BloodFightSpot;
        public uint BloodFightStars;
        public uint ExpertAdvicesMet;
        public uint WrestSlotHeld;
        public uint WrestSlotSince;
        public readonly Dictionary<uint, uint> Develops = new Dictionary<uint, uint>();
        public readonly Dictionary<uint, uint> FastBuys = new Dictionary<uint, uint>();
        public readonly Dictionary<uint, uint> SwordExchanged = new Dictionary<uint, uint>();
        public readonly List<protocol.GCRecvMessageNtf> Messages = new List<protocol.GCRecvMessageNtf>();
        public uint NextBill = 1;

        readonly Dictionary<string, byte[]> icons = new Dictionary<string, byte[]>();
        readonly List<string> feedbacks = new List<string>();

        public Account(bool withRole)
        {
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
