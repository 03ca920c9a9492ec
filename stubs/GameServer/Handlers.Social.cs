// Stand-in for the game's game server: friends and enemies, chat, other players' info, ranking,
// activities, daily targets, profile (signature, name), game settings and the town map. The
// other players are the few roles listed in Ids.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace GameServerStandIn
{
    partial class GameSession
    {
        void RegisterSocial()
        {
            On<CGAddEnemyReq>(OnAddEnemy);
            On<CGDelEnemyReq>(OnDelEnemy);
            On<CGLockEnemyReq>(OnLockEnemy);
            On<CGRespectReq>(OnRespect);
            On<CGDespiseReq>(OnDespise);
            On<CGSendMessageReq>(OnSendMessage);
            On<CGLoadOfflineMessageReq>(OnLoadOfflineMessage);
            On<CGGetRoleBaseInfoReq>(req => { GCGetRoleBaseInfoAck ack = new GCGetRoleBaseInfoAck(); ack.role_base = BaseInfo(req.role_id); Send(ack); });
            On<CGGetRoleInfoReq>(OnGetRoleInfo);
            On<CGGetRankListReq>(OnGetRankList);
            On<CGGetActivityInfoReq>(OnGetActivityInfo);
            On<CGRunActivityReq>(OnRunActivity);
            On<CGDailyTargetRewardReq>(OnDailyTargetReward);
            On<CGChangeSignatureReq>(OnChangeSignature);
            On<CGChangeNameReq>(OnChangeName);
            On<CGSetGameSettingReq>(OnSetGameSetting);
            On<CGChangeMapReq>(OnChangeMap);
            On<CGGetMapRolesCoordinateReq>(OnGetMapRolesCoordinate);
        }

        static bool IsOther(uint roleId)
        {
            return Array.IndexOf(Ids.OtherRoles, roleId) >= 0;
        }

        #region friends

        void OnAddEnemy(CGAddEnemyReq req)
        {
            GCAddEnemyAck ack = new GCAddEnemyAck();
            if (!IsOther(req.role_id))
                ack.err_code = Err.NotFound;
            else if (Role.friends.enemies.Exists(e => e.enemy == req.role_id))
                ack.err_code = Err.Limit;
            else
            {
                PBEnemyInfo enemy = new PBEnemyInfo();
                enemy.enemy = req.role_id;
                enemy.timestamp = Rules.Now();
                Role.friends.enemies.Add(enemy);
                GCAddEnemyNtf ntf = new GCAddEnemyNtf();
                ntf.enemy = enemy;
                Send(ntf);
            }
            Send(ack);
        }

        void OnDelEnemy(CGDelEnemyReq req)
        {
            GCDelEnemyAck ack = new GCDelEnemyAck();
            if (Role.friends.enemies.RemoveAll(e => e.enemy == req.role_id) == 0)
                ack.err_code = Err.NotFound;
            else
            {
                GCDelEnemyNtf ntf = new GCDelEnemyNtf();
                ntf.role_id = req.role_id;
                Send(ntf);
            }
            Send(ack);
        }

        void OnLockEnemy(CGLockEnemyReq req)
        {
            // Locks an unlocked enemy, unlocks a locked one.
            GCLockEnemyAck ack = new GCLockEnemyAck();
            PBEnemyInfo enemy = Role.friends.enemies.Find(e => e.enemy == req.role_id);
            if (enemy == null)
                ack.err_code = Err.NotFound;
            else
            {
                enemy.locked = !enemy.locked;
                GCModEnemyNtf ntf = new GCModEnemyNtf();
                ntf.enemy = enemy;
                Send(ntf);
            }
            Send(ack);
        }

        void OnRespect(CGRespectReq req)
        {
            GCRespectAck ack = new GCRespectAck();
            if (!IsOther(req.role_id))
                ack.err_code = Err.NotFound;
            else if (Role.friends.respects.Contains(req.role_id))
                ack.err_code = Err.Limit;
            else
            {
                Role.friends.respects.Add(req.role_id);
                GCAddRespectNtf ntf = new GCAddRespectNtf();
                ntf.role_id = req.role_id;
                Send(ntf);
            }
            Send(ack);
        }

        void OnDespise(CGDespiseReq req)
        {
            GCDespiseAck ack = new GCDespiseAck();
            if (!Role.friends.respects.Remove(req.role_id))
                ack.err_code = Err.NotFound;
            else
            {
                GCDelRespectNtf ntf = new GCDelRespectNtf();
                ntf.role_id = req.role_id;
                Send(ntf);
            }
            Send(ack);
        }

        #endregion

        #region chat

        void OnSendMessage(CGSendMessageReq req)
        {
            // A world or guild line is kept and comes back to the sender as everyone sees it; a
            // private line goes to its one reader (the client shows the sender's own copy). A world
            // line costs the consumption row of constant 1400 (a horn).
            GCSendMessageAck ack = new GCSendMessageAck();
            if (string.IsNullOrEmpty(req.message) && req.equip_ids.Count == 0 && req.warrior_card_ids.Count == 0 && req.template_item_ids.Count == 0)
                ack.err_code = Err.Failed;
            else if (req.type == (uint)EMessageType.MT_World)
                ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_WorldChatConsumption));
            Send(ack);
            if (ack.err_code != Err.Ok)
                return;
            GCRecvMessageNtf msg = new GCRecvMessageNtf();
            msg.type = req.type;
            msg.sender = Ids.RoleId;
            msg.target = req.target;
            msg.timestamp = Rules.Now();
            msg.seq = (uint)account.Messages.Count + 1;
            msg.nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick);
            msg.message = new PBMessageDB();
            msg.message.message = req.message;
            msg.message.add_info = req.add_info;
            msg.message.template_items.AddRange(req.template_item_ids);
            foreach (PBUniqueId id in req.equip_ids)
            {
                PBBaseWarrior wearer;
                PBEquip e = FindEquip(id, out wearer);
                if (e != null)
                    msg.message.equips.Add(e);
            }
            if (msg.type == (uint)EMessageType.MT_Private && msg.target != Ids.RoleId)
                return;
            account.Messages.Add(msg);
            Send(msg);
        }

        void OnLoadOfflineMessage(CGLoadOfflineMessageReq req)
        {
            foreach (GCRecvMessageNtf msg in account.Messages)
            {
                if (msg.timestamp > req.timestamp || (msg.timestamp == req.timestamp && msg.seq > req.seq))
                    Send(msg);
            }
        }

        #endregion

        #region players

        PBRoleBaseInfo BaseInfo(uint roleId)
        {
            PBRoleBaseInfo info = new PBRoleBaseInfo();
            info.role_id = roleId;
            int i = Array.IndexOf(Ids.OtherRoles, roleId);
            if (roleId == Ids.RoleId)
            {
                info.existance = true;
                info.nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick);
                info.gender = Rules.GetProp(Hero, EWarriorIntProps.WarriorIntProps_Gender);
                info.job = Rules.GetProp(Hero, EWarriorIntProps.WarriorIntProps_Job);
                info.icon = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Icon);
                info.level = HeroLevel;
                info.template_id = Hero.template_id;
                info.price = Hero.social_status;
            }
            else if (i >= 0)
            {
                info.existance = true;
                info.nick = Ids.OtherNicks[i];
                info.gender = 1;
                info.job = 1;
                info.level = Ids.OtherLevels[i];
                info.template_id = Ids.OtherWarrior;
                info.price = RoleFactory.Warrior(Ids.OtherWarrior, Ids.OtherLevels[i]).social_status;
            }
            return info;
        }

        void OnGetRoleInfo(CGGetRoleInfoReq req)
        {
            GCGetRoleInfoAck ack = new GCGetRoleInfoAck();
            ack.role_id = req.role_id;
            int i = Array.IndexOf(Ids.OtherRoles, req.role_id);
            if (req.role_id == Ids.RoleId)
            {
                ack.existance = true;
                ack.formation = Role.formation_positions;
                ack.props.AddRange(Role.properties.int_vars);
                ack.str_vars.AddRange(Role.properties.str_vars);
                ack.price = Hero.social_status;
            }
            else if (i >= 0)
            {
                // Another role: its warrior leads its formation.
                ack.existance = true;
                PBBaseWarrior w = RoleFactory.Warrior(Ids.OtherWarrior, Ids.OtherLevels[i]);
                Rules.SetStringProp(w, EWarriorStringProps.WarriorStringProps_Nick, Ids.OtherNicks[i]);
                ack.formation = new PBFormation();
                ack.formation.hero = new PBHeroWarriorFormationPosition();
                ack.formation.hero.hero = new PBHeroWarrior();
                ack.formation.hero.hero.base_warrior = w;
                ack.formation.hero.pos = RoleFactory.HeroPos;
                PBIntRoleVar id = new PBIntRoleVar();
                id.id = (uint)ERoleIntVars.RV_INT_RoleId;
                id.val = req.role_id;
                ack.props.Add(id);
                ack.price = w.social_status;
            }
            Send(ack);
        }

        void OnGetRankList(CGGetRankListReq req)
        {
            // The fight list ranks by fighting capacity, the prestige list this role by its prestige,
            // every other list (and the others' prestige) by level. The client counts the role's rank
            // from 0.
            GCGetRankListAck ack = new GCGetRankListAck();
            List<PBRankListEntry> all = new List<PBRankListEntry>();
            PBRankListEntry me = new PBRankListEntry();
            me.role_id = Ids.RoleId;
            me.role_nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick);
            me.role_level = HeroLevel;
            // The role's worth, as the client sums it (Formation.GetPrice): the hero, the fighters
            // and the five-element fighters.
            me.role_capability = Hero.social_status;
            foreach (PBCardWarriorFormationPosition p in Role.formation_positions.fight_cards)
                me.role_capability += p.card.base_warrior.social_status;
            foreach (PBCardWarriorFormationPosition p in Role.formation_positions.five_element_cards)
                me.role_capability += p.card.base_warrior.social_status;
            me.role_value = req.type == (uint)ERankListType.RLT_FightCapacity ? me.role_capability
                : req.type == (uint)ERankListType.RLT_Celebrity ? Int(ERoleIntVars.RV_INT_Prestige) : HeroLevel;
            all.Add(me);
            for (int i = 0; i < Ids.OtherRoles.Length; ++i)
            {
                PBRankListEntry e = new PBRankListEntry();
                e.role_id = Ids.OtherRoles[i];
                e.role_nick = Ids.OtherNicks[i];
                e.role_level = Ids.OtherLevels[i];
                e.role_capability = RoleFactory.Warrior(Ids.OtherWarrior, Ids.OtherLevels[i]).social_status;
                e.role_value = req.type == (uint)ERankListType.RLT_FightCapacity ? e.role_capability : Ids.OtherLevels[i];
                all.Add(e);
            }
            all.Sort((a, b) => b.role_value.CompareTo(a.role_value));
            ack.self_rank = (uint)all.IndexOf(me);
            uint limit = req.limit == 0 ? 100 : req.limit;
            for (int i = (int)req.offset; i < all.Count && i < req.offset + limit; ++i)
                ack.entries.Add(all[i]);
            Send(ack);
        }

        #endregion

        #region activities and daily targets

        void OnRunActivity(CGRunActivityReq req)
        {
            GCRunActivityAck ack = new GCRunActivityAck();
            PBRunActivityUnit unit = new PBRunActivityUnit();
            unit.title = Ids.ActivityTitle;
            unit.activity_type = Ids.ActivityType;
            ack.activities.Add(unit);
            Send(ack);
        }

        void OnGetActivityInfo(CGGetActivityInfoReq req)
        {
            // The one activity: win stages today. Its one row is a description: the client's notice
            // panel takes every row as a PBActivityDetailUnit, so no detail lines are sent.
            GCGetActivityInfoAck ack = new GCGetActivityInfoAck();
            ack.info = new PBActivityInfoUnitDB();
            ack.info.type = req.type;
            ack.info.title = Ids.ActivityTitle;
            ack.info.time_info = new PBActivityTimeInfo();
            ack.info.time_info.begin_timestamp = Rules.TodayStart();
            ack.info.time_info.end_timestamp = Rules.TodayStart() + 86400;
            ack.info.time_info.close_timestamp = ack.info.time_info.end_timestamp;
            PBActivityDetailUnit des = new PBActivityDetailUnit();
            des.title = Ids.ActivityTitle;
            des.des = Ids.ActivityTitle;
            des.open_pannel_id = Ids.RankingPanel;
            ack.info.des_info.Add(des);
            Send(ack);
        }

        void DailyTargetDone(uint type)
        {
            PBDailyTargetUnit unit = Role.dailytarget_infos.units.Find(u => u.type == type);
            if (unit == null)
            {
                unit = new PBDailyTargetUnit();
                unit.type = type;
                Role.dailytarget_infos.units.Add(unit);
            }
            unit.done_times++;
            GCDailyTargetNtf ntf = new GCDailyTargetNtf();
            ntf.unit = unit;
            Send(ntf);
        }

        void OnDailyTargetReward(CGDailyTargetRewardReq req)
        {
            // A target of daily_target.txt, once done its 次数, gives its loot once.
            GCDailyTargetRewardAck ack = new GCDailyTargetRewardAck();
            ack.type = req.type;
            PBDailyTargetUnit unit = Role.dailytarget_infos.units.Find(u => u.type == req.type);
            Row row = Tables.Find("daily_target", req.type);
            if (unit == null || row == null || unit.done_times < row["次数"])
                ack.err_code = Err.Failed;
            else if (unit.rewarded)
                ack.err_code = Err.Limit;
            else
            {
                unit.rewarded = true;
                ack.rewards = Give(LootOf(row["奖励LootID"]));
                GCDailyTargetNtf ntf = new GCDailyTargetNtf();
                ntf.unit = unit;
                Send(ntf);
            }
            Send(ack);
        }

        #endregion

        #region profile and settings

        void OnChangeSignature(CGChangeSignatureReq req)
        {
            GCChangeSignatureAck ack = new GCChangeSignatureAck();
            ack.old_voice_name = GetString(ERoleStringVars.RV_STR_VoiceSignature);
            SetString(ERoleStringVars.RV_STR_TextSignature, req.text_signature ?? string.Empty);
            SetString(ERoleStringVars.RV_STR_VoiceSignature, req.voice_signature ?? string.Empty);
            SetInts((uint)ERoleIntVars.RV_INT_VoiceSignatureLength, req.voice_signature_length);
            Send(ack);
        }

        void OnChangeName(CGChangeNameReq req)
        {
            // A rename costs the consumption row of constant 2304 (a rename card); without it the
            // rename is refused.
            GCChangeNameAck ack = new GCChangeNameAck();
            string name = (req.name ?? string.Empty).Trim();
            if (name.Length == 0 || name.Length > 12 || Array.IndexOf(Ids.OtherNicks, name) >= 0)
                ack.err_code = Err.BadName;
            else
                ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_ChangeName));
            if (ack.err_code == Err.Ok)
            {
                Rules.SetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick, name);
                ack.name = name;
            }
            Send(ack);
        }

        void OnSetGameSetting(CGSetGameSettingReq req)
        {
            PBGameSetting s = Role.game_setting.settings.Find(x => x.id == req.id);
            if (s == null)
            {
                s = new PBGameSetting();
                s.id = req.id;
                Role.game_setting.settings.Add(s);
            }
            s.int_val = req.int_val;
            s.str_val = req.str_val;
            Send(new GCSetGameSettingAck());
            GCGameSettingChangeNtf ntf = new GCGameSettingChangeNtf();
            ntf.id = s.id;
            ntf.int_val = s.int_val;
            ntf.str_val = s.str_val;
            Send(ntf);
        }

        void OnChangeMap(CGChangeMapReq req)
        {
            SetInts((uint)ERoleIntVars.RV_INT_MapInfo, req.map, (uint)ERoleIntVars.RV_INT_MapX, req.x,
                (uint)ERoleIntVars.RV_INT_MapY, req.y, (uint)ERoleIntVars.RV_INT_MapParam, req.map_param);
            GCChangeMapAck ack = new GCChangeMapAck();
            ack.map = req.map;
            ack.x = req.x;
            ack.y = req.y;
            ack.map_param = req.map_param;
            Send(ack);
        }

        void OnGetMapRolesCoordinate(CGGetMapRolesCoordinateReq req)
        {
            // The other roles stand in a row on every map, five map units apart across the middle
            // of the town where a hero starts (coordinates as the client sends its own: map units
            // times 10000, through int).
            GCSyncChangeMapCoordinateNtf ntf = new GCSyncChangeMapCoordinateNtf();
            for (int i = 0; i < Ids.OtherRoles.Length; ++i)
            {
                PBSyncChangeMapCoordinate c = new PBSyncChangeMapCoordinate();
                c.role_id = Ids.OtherRoles[i];
                c.map_id = req.map_id;
                c.x = (uint)((5 + 5 * i) * 10000);
                c.y = unchecked((uint)(-6 * 10000));
                ntf.info.Add(c);
            }
            Send(ntf);
        }

        #endregion
    }
}
