// Stand-in for the game's login and game servers: login, relogin, role list, role creation and
// choice, time sync and the role data load, and the requests the client sends right after it.
using System;
using data;
using protocol;

namespace GameServerStandIn
{
    partial class GameSession
    {
        const string Session = "1";

        void RegisterLogin()
        {
            On<CGLoginReq>(OnLogin);
            On<CGReloginReq>(OnRelogin);
            On<CGGetRoleListReq>(OnGetRoleList);
            On<CGCreateRoleReq>(OnCreateRole);
            On<CGChooseRoleReq>(OnChooseRole);
            On<CGSyncTimeReq>(OnSyncTime);
            On<CGLoadRoleDataReq>(OnLoadRoleData);
            On<CGSysIconShowReq>(OnSysIconShow);
            On<CGThirtyDaySignInCfgReq>(OnThirtyDaySignInCfg);
            On<CGThirtyDaySignInInfoReq>(OnThirtyDaySignInInfo);
            On<CGThirtyDaySignInGetRewardReq>(OnThirtyDaySignInGetReward);
            On<CGGetInviteReq>(OnGetInvite);
            On<CGGetInviteRewardReq>(OnGetInviteReward);
            On<CGDeviceTokenChangeReq>(req => { });
            // No make-up gift and no dated gift here; the replies end the client's wait for them.
            On<CGCheckCurrentGmMakingUpGiftReq>(req => Send(new GCCheckCurrentGmMakingUpGiftAck()));
            On<CGGetDateGiftInfoReq>(req => Send(new GCGetDateGiftInfoAck()));
        }

        void OnLogin(CGLoginReq req)
        {
            GCLoginAck ack = new GCLoginAck();
            ack.relogin_session = Session;
            ack.data = "{}";
            Send(ack);
        }

        void OnRelogin(CGReloginReq req)
        {
            // One account: any session given out here is this one's, with or without its role (the
            // role scene asks for the role list next).
            GCReloginAck ack = new GCReloginAck();
            ack.relogin_session = Session;
            Send(ack);
        }

        void OnGetRoleList(CGGetRoleListReq req)
        {
            GCGetRoleListAck ack = new GCGetRoleListAck();
            if (account.HasRole)
            {
                PBLoginRoleListItemTransfer item = new PBLoginRoleListItemTransfer();
                item.role_id = Int(ERoleIntVars.RV_INT_RoleId);
                item.nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick);
                item.gender = Rules.GetProp(Hero, EWarriorIntProps.WarriorIntProps_Gender);
                item.job = Rules.GetProp(Hero, EWarriorIntProps.WarriorIntProps_Job);
                item.level = HeroLevel;
                item.icon = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Icon);
                item.gold = Int(ERoleIntVars.RV_INT_Gold);
                ack.valid_roles.Add(item);
            }
            Send(ack);
        }

        void OnCreateRole(CGCreateRoleReq req)
        {
            GCCreateRoleAck ack = new GCCreateRoleAck();
            if (account.HasRole)
                ack.err_code = Err.Limit;
            else if (string.IsNullOrEmpty(req.nick) || req.gender < 1 || req.gender > 2 || req.role < 1 || req.role > 2)
                ack.err_code = Err.BadName;
            else
            {
                account.CreateRole(req.nick, req.gender, req.role);
                if (!string.IsNullOrEmpty(req.province))
                    GetStringVar(ERoleStringVars.RV_STR_Province).val = req.province;
                ack.role_id = Ids.RoleId;
            }
            Send(ack);
        }

        PBStringRoleVar GetStringVar(ERoleStringVars id)
        {
            foreach (PBStringRoleVar v in Role.properties.str_vars)
            {
                if (v.id == (uint)id)
                    return v;
            }
            PBStringRoleVar n = new PBStringRoleVar();
            n.id = (uint)id;
            Role.properties.str_vars.Add(n);
            return n;
        }

        void OnChooseRole(CGChooseRoleReq req)
        {
            GCChooseRoleAck ack = new GCChooseRoleAck();
            ack.err_code = account.HasRole && req.role_id == Ids.RoleId ? Err.Ok : Err.NotFound;
            Send(ack);
        }

        void OnSyncTime(CGSyncTimeReq req)
        {
            GCSyncTimeAck ack = new GCSyncTimeAck();
            ack.server_time = Rules.Now();
            ack.time_zone = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalHours;
            Send(ack);
        }

        void OnLoadRoleData(CGLoadRoleDataReq req)
        {
            GCLoadRoleDataAck ack = new GCLoadRoleDataAck();
            if (account.HasRole)
            {
                Recovered(ERoleTimedRecoverVars.RV_TIMED_ActionForce);
                Recovered(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
                // Logging in meets the day's login target.
                if (Role.dailytarget_infos.units.Find(u => u.type == (uint)EDailyTargetType.EAT_DailyLogin_Times) == null)
                    Role.dailytarget_infos.units.Add(new PBDailyTargetUnit { type = (uint)EDailyTargetType.EAT_DailyLogin_Times, done_times = 1 });
                ack.role = Role;
            }
            Send(ack);
        }

        void OnSysIconShow(CGSysIconShowReq req)
        {
            // The client reads one icon from this answer, the gamble raffle's (MainMenu.CheckSysIcon
            // takes no other id), whatever icon it asked about; the gamble board is always open here.
            GCSysIconShowAck ack = new GCSysIconShowAck();
            ack.id = (uint)ESysIconType.ESIT_GambleRaffle;
            ack.type = 1;
            Send(ack);
        }

        void OnThirtyDaySignInCfg(CGThirtyDaySignInCfgReq req)
        {
            GCThirtyDaySignInCfgAck ack = new GCThirtyDaySignInCfgAck();
            ack.cfg_db = new PBThirtyDaySignInCfgDB();
            for (uint day = 1; day <= 30; ++day)
            {
                PBThirtyDaySignInCfgUnit unit = new PBThirtyDaySignInCfgUnit();
                unit.loot_reward = Rules.ItemLoot(Ids.ThirtyDayItem, day);
                ack.cfg_db.cfg_units.Add(unit);
            }
            Send(ack);
        }

        bool ThirtyDayTakenToday()
        {
            return account.ThirtyDayLastTime >= Rules.TodayStart();
        }

        void OnThirtyDaySignInInfo(CGThirtyDaySignInInfoReq req)
        {
            GCThirtyDaySignInInfoAck ack = new GCThirtyDaySignInInfoAck();
            ack.have_get_num = (uint)account.ThirtyDayDays.Count;
            ack.today_get_flag = ThirtyDayTakenToday() ? 1u : 0u;
            // The sign-in day this info stands for (the client asks again once it is past).
            ack.refresh_time = Rules.TodayStart();
            Send(ack);
        }

        void OnThirtyDaySignInGetReward(CGThirtyDaySignInGetRewardReq req)
        {
            GCThirtyDaySignInGetRewardAck ack = new GCThirtyDaySignInGetRewardAck();
            if (ThirtyDayTakenToday() || account.ThirtyDayDays.Count >= 30)
                ack.err_code = Err.Limit;
            else
            {
                uint day = (uint)account.ThirtyDayDays.Count + 1;
                account.ThirtyDayDays.Add(day);
                account.ThirtyDayLastTime = Rules.Now();
                ack.loot = Give(Rules.ItemLoot(Ids.ThirtyDayItem, day));
                ack.today_get_flag = 1;
            }
            Send(ack);
        }

        /// <summary>Invited players at or above the level (type 1); none has recharged (type 2).</summary>
        static uint InviteProgress(uint type, uint condition)
        {
            uint num = 0;
            foreach (uint level in Ids.InviteeLevels)
                if (type == 1 && level >= condition)
                    ++num;
            return num;
        }

        void OnGetInvite(CGGetInviteReq req)
        {
            // Each reward's key (level or amount) with the invited players who have reached it
            // (invite_reward.txt).
            GCGetInviteNtf ntf = new GCGetInviteNtf();
            foreach (Row row in Tables.Rows("invite_reward"))
            {
                PBClientInvite info = new PBClientInvite();
                info.key = row["condition"];
                info.num = InviteProgress(row["type"], info.key);
                (row["type"] == 1 ? ntf.level_info : ntf.recharge_info).Add(info);
            }
            ntf.have_get_rewards.AddRange(account.InviteRewardsGot);
            Send(ntf);
        }

        void OnGetInviteReward(CGGetInviteRewardReq req)
        {
            GCGetInviteRewardAck ack = new GCGetInviteRewardAck();
            Row row = Tables.Find("invite_reward", req.templ_id);
            if (row == null || InviteProgress(row["type"], row["condition"]) < row["num"])
                ack.err_code = Err.Failed;
            else if (account.InviteRewardsGot.Contains(req.templ_id))
                ack.err_code = Err.Limit;
            else
            {
                account.InviteRewardsGot.Add(req.templ_id);
                ack.loot = Give(LootOf(row["loot"]));
            }
            Send(ack);
            if (ack.err_code == Err.Ok)
                OnGetInvite(null);
        }
    }
}
