/*
 * Keeps one lazily created HeroData object that caches the player's state as the client knows it
 * and answers the game's questions about that state. The cached state covers social lists, dungeon
 * progress and stars, per-day counters, fight buffs, summons, mail, rank rewards, store flags and
 * event data. Set, Add and Mod methods store what callers pass in, which is mostly protocol
 * objects. Get, Check and Has methods read it back, filling defaults from the config tables in
 * ConfigInstance. Many readers first compare day-zero stamps from LocalServerTimeManager and reset
 * or drop data left from an earlier day, so staleness is handled when data is read, not by a
 * timer. ClearHeroData discards the whole object, and the next access to Instance builds a fresh
 * one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using data;

public class HeroData : PlayerInfoBase
{
    /// <summary>
    /// Private so that the Instance getter is the only way to create the object; the constructor
    /// fills the consumption-to-role-variable map before anything can read it.
    /// </summary>
    private HeroData()
    {
        InitConsumpStruct();
    }
    /// <summary>
    /// Shared by every caller. It stays null until Instance is first read, and goes back to null
    /// after ClearHeroData.
    /// </summary>
    static private HeroData m_Instance = null;

    /// <summary>
    /// Creates the object on first access. There is no locking, so creation assumes it happens on a
    /// single thread.
    /// </summary>
    static public HeroData Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new HeroData();
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Drops every cached list and dictionary at once. The next Instance read starts from empty
    /// collections and a freshly built consumption map, so callers must not keep a reference to the
    /// old object.
    /// </summary>
    static public void ClearHeroData()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Role ids the player respects. Together with m_Fans this defines friends (ids present in both
    /// lists) and one-way relations (ids present in only one).
    /// </summary>
    private List<uint> m_Respects = new List<uint>();
    private List<uint> m_Fans = new List<uint>();
    /// <summary>
    /// Keyed by each enemy record's own enemy id, so storing the same enemy again replaces the
    /// older record.
    /// </summary>
    private Dictionary<uint, PBEnemyInfo> m_Enemies = new Dictionary<uint, PBEnemyInfo>();
    private Dictionary<uint, uint> m_NextHelpFightTimeStamp = new Dictionary<uint, uint>();
    /// <summary>
    /// Per-dungeon kill counts for the current day. RefreshMonsterKillTimes empties this map, and
    /// monsterMaxKillTimes, when the day changes.
    /// </summary>
    private Dictionary<uint, uint> monsterKillTimes = new Dictionary<uint, uint>();
    /// <summary>
    /// Per-dungeon kill limits, rebuilt lazily by GetMonsterMaxKillTimes and cleared together with
    /// monsterKillTimes at the day change.
    /// </summary>
    private Dictionary<uint, MonsterMaxKillTimesInfo> monsterMaxKillTimes = new Dictionary<uint, MonsterMaxKillTimesInfo>();

    /// <summary>
    /// A null argument leaves the current list in place. Otherwise the passed list object itself is
    /// kept, so changes the caller makes to it afterwards show up here.
    /// </summary>
    public void SetRespects(List<uint> resp)
    {
        if (null != resp)
        {
            m_Respects = resp;
        }
    }

    /// <summary>
    /// No duplicate check is made. Remove in DeleteRespect takes out only the first matching entry.
    /// </summary>
    public void AddRespect(uint roleId)
    {
        m_Respects.Add(roleId);
    }

    public void DeleteRespect(uint roleId)
    {
        m_Respects.Remove(roleId);
    }

    /// <summary>
    /// Same rule as SetRespects: null is ignored and the passed list object itself is kept.
    /// </summary>
    public void SetFans(List<uint> fans)
    {
        if (null != fans)
        {
            m_Fans = fans;
        }
    }

    public void AddFan(uint roleId)
    {
        m_Fans.Add(roleId);
    }

    public void DeleteFan(uint roleId)
    {
        m_Fans.Remove(roleId);
    }

    /// <summary>
    /// Merges the given records into the enemy map without clearing it, so enemies that are missing
    /// from the list stay cached.
    /// </summary>
    public void SetEnemys(List<PBEnemyInfo> enemys)
    {
        for (int i = 0; i < enemys.Count; ++i)
        {
            PBEnemyInfo info = enemys[i] as PBEnemyInfo;
            m_Enemies[info.enemy] = info;
        }
    }

    public void AddEnemy(PBEnemyInfo info)
    {
        m_Enemies[info.enemy] = info;
    }

    /// <summary>
    /// Does the same overwrite as AddEnemy; a record is replaced whole, not merged field by field.
    /// </summary>
    public void ModEnemy(PBEnemyInfo info)
    {
        m_Enemies[info.enemy] = info;
    }

    public void DeleteEnemy(uint roleId)
    {
        m_Enemies.Remove(roleId);
    }

    /// <summary>
    /// Returns the live list, so a caller that changes it changes the cached respects directly.
    /// </summary>
    public List<uint> GetRespects()
    {
        return m_Respects;
    }

    /// <summary>
    /// Builds a new list of the respected ids that are not also fans. Each entry is checked with a
    /// linear Contains, so the cost grows with the product of the two list sizes.
    /// </summary>
    public List<uint> GetUnidirectionalRespects()
    {
        List<uint> rpResult = new List<uint>();
        for (int i = 0; i < m_Respects.Count; ++i)
        {
            if (!m_Fans.Contains(m_Respects[i]))
            {
                rpResult.Add(m_Respects[i]);
            }
        }
        return rpResult;
    }

    public bool HasRespect(uint roleId)
    {
        return m_Respects.Contains(roleId);
    }

    public List<uint> GetFans()
    {
        return m_Fans;
    }

    /// <summary>
    /// Mirror of GetUnidirectionalRespects: fans the player does not respect back, in the order of
    /// m_Fans.
    /// </summary>
    public List<uint> GetUnidirectionalFans()
    {
        List<uint> rpResult = new List<uint>();
        for (int i = 0; i < m_Fans.Count; ++i)
        {
            if (!m_Respects.Contains(m_Fans[i]))
            {
                rpResult.Add(m_Fans[i]);
            }
        }
        return rpResult;

    }

    /// <summary>
    /// Returns null for an unknown role, so callers must check before reading the record.
    /// </summary>
    public PBEnemyInfo GetEnemy(uint roleId)
    {
        if (!m_Enemies.ContainsKey(roleId))
        {
            return null;
        }

        return m_Enemies[roleId];
    }

    public delegate object operat<T>(T t);

    /// <summary>
    /// Orders role ids by ascending fightVal, and by ascending level when fightVal ties. It reads
    /// the static m_RoleFightValue table, and any id missing from that table is compared as a
    /// freshly constructed RoleFightValue.
    /// </summary>
    private class RoleFightValueComparer : IComparer<uint>
    {
        public int Compare(uint x, uint y)
        {
            RoleFightValue xrT = new RoleFightValue();
            RoleFightValue yrT = new RoleFightValue();
            if (m_RoleFightValue.ContainsKey(x))
            {
                xrT = m_RoleFightValue[x];
            }

            if (m_RoleFightValue.ContainsKey(y))
            {
                yrT = m_RoleFightValue[y];
            }

            if (xrT.fightVal != yrT.fightVal)
            {
                // The sign of the cast difference decides the order. For example, fight values 900
                // and 1200 give -300, so x sorts before y.
                return (int)(xrT.fightVal - yrT.fightVal);
            }
            else
            {
                return (int)(xrT.level - yrT.level);
            }
        }
    }

    /// <summary>
    /// Per-dungeon limit record. primiNum is the base limit copied from config, addNum is the extra
    /// kills bought, and addTimes is how many purchases were made.
    /// </summary>
    private class MonsterMaxKillTimesInfo
    {
        public uint primiNum;
        public uint addNum;
        public uint addTimes;
    }

    /// <summary>
    /// Static so that the nested comparer, which has no HeroData reference, can read it.
    /// </summary>
    static private Dictionary<uint, RoleFightValue> m_RoleFightValue = new Dictionary<uint, RoleFightValue>();

    /// <summary>
    /// Returns the enemies that are still kept: locked ones, plus unlocked ones recorded within the
    /// configured window. The window is constant 1300 from config multiplied by 3600 and is
    /// compared against timestamps. Unlocked enemies older than that are removed from m_Enemies as
    /// a side effect. Returned ids follow the dictionary's enumeration order, all locked enemies
    /// first.
    /// </summary>
    public List<uint> GetEnemies()
    {
        List<uint> lockedOrder = new List<uint>();
        foreach (uint key in m_Enemies.Keys)
        {
            if (m_Enemies[key].locked)
            {
                lockedOrder.Add(key);
            }
        }

        List<uint> unlockedOrder = new List<uint>();
        foreach (uint key in m_Enemies.Keys)
        {
            if (!m_Enemies[key].locked)
            {
                uint countdown = ConfigInstance.Instance().SCGetConstantValueById(1300) * 3600;
                // An unlocked entry expires only when timestamp plus window is strictly earlier
                // than now. For example, timestamp 1000 with a window of 7200 expires once now
                // passes 8200.
                if (m_Enemies[key].timestamp + countdown < LocalServerTimeManager.Instance.GetNowTime())
                {
                    unlockedOrder.Add(key);
                }
                else
                {
                    lockedOrder.Add(key);
                }
            }
        }

        // Removal happens after both loops because a Dictionary cannot be changed while its keys
        // are being enumerated.
        foreach (uint key in unlockedOrder)
        {
            m_Enemies.Remove(key);
        }

        return lockedOrder;
    }

    

    public bool HasEnemy(uint roleId)
    {
        if (m_Enemies.ContainsKey(roleId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Friends are the respected ids that also appear among the fans, kept in m_Respects order.
    /// </summary>
    public List<uint> GetFriends()
    {
        List<uint> friends = new List<uint>();
        for (int i = 0; i < m_Respects.Count; ++i)
        {
            if( m_Fans.Contains(m_Respects[i]) )
            {
                friends.Add(m_Respects[i]);
            }
        }

        return friends;
    }

    /// <summary>
    /// Calls RefreshMonsterKillTimes first so that counts from an earlier day read as 0. A dungeon
    /// with no record also reads as 0.
    /// </summary>
    public uint GetMonsterKillTimes(uint dungeonId)
    {
        RefreshMonsterKillTimes();
        if(!monsterKillTimes.ContainsKey(dungeonId))
        {
            return 0;
        }
        return monsterKillTimes[dungeonId];
    }

    /// <summary>
    /// Compares the day-zero stamp of the last reset time with today's. On a new day it stores the
    /// current time as the new reset time and clears both the kill counts and the cached kill
    /// limits.
    /// </summary>
    public void RefreshMonsterKillTimes()
    {
        uint oldWeeSmallHourstamp = LocalServerTimeManager.Instance.GetZeroStamp(NormalInstanceResetTimeStamp);
        uint nowTimeStampe = LocalServerTimeManager.Instance.GetNowTime();
        uint nowTime = LocalServerTimeManager.Instance.GetZeroStamp(nowTimeStampe);

        if (oldWeeSmallHourstamp != nowTime)
        {
            NormalInstanceResetTimeStamp = nowTimeStampe;
            monsterKillTimes.Clear();
            monsterMaxKillTimes.Clear();
        }
    }

    /// <summary>
    /// Stores the value directly and does not call RefreshMonsterKillTimes, so a write made before
    /// the first read on a new day is wiped by that read.
    /// </summary>
    public void SetMonsterKillTimes(uint dungeonId, uint val)
    {
        if(!monsterKillTimes.ContainsKey(dungeonId))
        {
            monsterKillTimes.Add(dungeonId, val);
        }
        else
        {
            monsterKillTimes[dungeonId] = val;
        }
    }

    /// <summary>
    /// The setter acts only when the value really changes. It fires the help-module trigger for the
    /// new dungeon id, refreshes every level-control button, and then reports mission begin for the
    /// new dungeon and mission completion for the previous one, skipping id 0 and ids the dungeon
    /// config does not know.
    /// </summary>
    public uint CurrentDungeonId
    {
        get 
        {
            return currentDungeonId;
        }
        set
        {
            uint prevDungeonId = currentDungeonId;
            currentDungeonId = value;
            if(currentDungeonId!=prevDungeonId)
            {
                // The trigger carries the new dungeon id as its condition value. A change to 0
                // still fires it, with value 0.
                HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
                cond.condType = HelpModuleTriggerConditionType.Cond_DungeonID;
                cond.condValue = (int)currentDungeonId;
                HelpManager.Instance().OnModuleTrigger(cond);

                IPanelBase.RefreshAllLevelControlBtn();

                DungeonConfig dgncfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig;
                DungeonBase dungeonBase = null;
                if (currentDungeonId != 0)
                {
                    dungeonBase = dgncfg.GetDungeonById(currentDungeonId);
                    if (dungeonBase != null)
                    {
                        Debug.Log("TalkingData OnBegin普通副本ID:" + currentDungeonId + "名称:" + dungeonBase.name);
                        TDGAMission.OnBegin("ID:" + currentDungeonId + "-(普通)-名称:" + dungeonBase.name);
                    }
                }

                if (prevDungeonId != 0)
                {
                    dungeonBase = dgncfg.GetDungeonById(prevDungeonId);
                    if (dungeonBase != null)
                    {
                        Debug.Log("TalkingData OnCompleted普通副本ID" + prevDungeonId + "名称:" + dungeonBase.name);
                        TDGAMission.OnCompleted("ID" + prevDungeonId + "-(普通)-名称:" + dungeonBase.name);
                    }
                }

            }
        }
    }

    /// <summary>
    /// Type 1 reads the normal progress id and type 2 the hard one. Any other type, or a dungeon
    /// missing from config, returns 0.
    /// </summary>
    public uint GetLastDungeonMainId( uint type = 1)
    {
        DungeonConfig dgncfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig;
        DungeonBase dungeonBase = null;

        if( type == 1 )
        {
            dungeonBase = dgncfg.GetDungeonById(currentDungeonId) as DungeonBase;

        }
        else if( type == 2 )
        {
            dungeonBase = dgncfg.GetDungeonById(currentHardDungeonId) as DungeonBase;
        }
        
       
        if (dungeonBase == null)
        {
            return 0;
        }

        return dungeonBase.dungeonMainId;
    }

    /// <summary>
    /// Unlike CurrentDungeonId, this setter does not compare old and new values. Every assignment
    /// reports completion for the old nonzero dungeon and then begin for the new nonzero one, even
    /// when both are the same id.
    /// </summary>
    public uint CurrentHardDungeonId
    {
        get
        {
            return currentHardDungeonId;
        }
        set
        {
            DungeonConfig dgncfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig;
            DungeonBase dungeonBase = null;
            if (currentHardDungeonId != 0)
            {
                dungeonBase = dgncfg.GetDungeonById(currentHardDungeonId) as DungeonBase;
                if (dungeonBase != null)
                {
                    Debug.Log("TalkingData OnCompleted 精英副本ID:" + currentHardDungeonId + "名称:" + dungeonBase.name);
                    TDGAMission.OnCompleted("ID:" + currentHardDungeonId + "-(精英)-名称:" + dungeonBase.name);
                }
            }
            currentHardDungeonId = value;


            if (currentHardDungeonId != 0)
            {
                dungeonBase = dgncfg.GetDungeonById(currentHardDungeonId) as DungeonBase;
                if (dungeonBase != null)
                {
                    Debug.Log("TalkingData OnBegin 精英副本ID:" + currentHardDungeonId + "名称:" + dungeonBase.name);
                    TDGAMission.OnBegin("ID:" + currentHardDungeonId + "-(精英)-名称:" + dungeonBase.name);
                }
               
            }
        }
    }

    /// <summary>
    /// All three checks must pass: the normal progress must have gone beyond dungeonMainId, a hard
    /// dungeon must be recorded, and the hard progress must reach dungeonMainId. For example, with
    /// normal main id 5 and hard main id 3, querying 3 gives true, while querying 4 fails the last
    /// check and gives false.
    /// </summary>
    public bool HardDungeonMapOpen( uint dungeonMainId)
    {
        // since we need only to check precedent ones
        if( GetLastDungeonMainId(1) <= dungeonMainId )
        {
            return false;
        }

        // The dungeon is looked up through the CurrentHardDungeonId property. Its getter has no
        // side effects; only the setter sends analytics events.
        var dungeonBase = ConfigInstance.Instance().GetDungeon(CurrentHardDungeonId) as DungeonBase;
        if( null == dungeonBase )
        {
            // not open yet 
            return false;
        }

        if( dungeonBase.dungeonMainId < dungeonMainId )
        {
            // not reached yet
            return false;
        }

        return true;
    }

    public bool HeroDungeonMapOpen(uint dungeonMainId)
    {
        return false;
    }

    public uint CurrentHeroDungeonId
    {
        get
        {
            return currentHeroDungeonId;
        }
        set
        {
            currentHeroDungeonId = value;
        }
    }

    /// <summary>
    /// Marks the box id as collected. CheckIfBoxHasGot rebuilds the same id from its parts, so
    /// callers must pass the combined id here.
    /// </summary>
    public void AddNewBoxDungeonId(uint dungeonId)
    {
        allHasGotBoxDungeonIds[dungeonId] = (uint)EBoolean.True;
    }

    public bool CheckIfBoxHasGot(uint dungeonMainId, uint type, uint idx)
    {
        // Packs the three parts into one key as main times 10000, plus type times 100, plus index.
        // For example, main 12, type 2 and index 3 give 120203. This only stays unique while type
        // and index are below 100.
        uint dungeonId = dungeonMainId * 10000 + type * 100 + idx;
        if (!allHasGotBoxDungeonIds.ContainsKey(dungeonId))
        {
            return false;
        }
        if (allHasGotBoxDungeonIds[dungeonId] != (uint)data.EBoolean.True)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Creates a record on first use and fills primiNum from the dungeon's initKillNum while it is
    /// still 0, so a config limit of 0 is looked up again on every call. The result is the bought
    /// extra plus the base, for example 5 + 3 = 8.
    /// </summary>
    public uint GetMonsterMaxKillTimes(uint dungeonId)
    {
        if(!monsterMaxKillTimes.ContainsKey(dungeonId))
        {
            monsterMaxKillTimes[dungeonId] = new MonsterMaxKillTimesInfo();
        }
        MonsterMaxKillTimesInfo info = monsterMaxKillTimes[dungeonId];
        if(0 == info.primiNum)
        {
            DungeonBase oneDungeon = ConfigInstance.Instance().GetDungeon(dungeonId);
            if(null != oneDungeon)
            {
                info.primiNum = oneDungeon.initKillNum;
            }
        }
        return info.addNum + info.primiNum;
    }

    /// <summary>
    /// Overwrites both purchase fields and leaves primiNum alone, so the base limit from config is
    /// kept.
    /// </summary>
    public void SetMonsterAddKillTimesInfo(uint dungeonId, uint additionalKillTimes, uint buyTimes)
    {
        if (!monsterMaxKillTimes.ContainsKey(dungeonId))
        {
            monsterMaxKillTimes[dungeonId] = new MonsterMaxKillTimesInfo();
        }
        monsterMaxKillTimes[dungeonId].addNum = additionalKillTimes;
        monsterMaxKillTimes[dungeonId].addTimes = buyTimes;
    }

    /// <summary>
    /// The parameter is looked up in the same map as the dungeon ids above, and an id with no
    /// record gives 0 purchases.
    /// </summary>
    public uint GetAddMonsterKillTimesBuyTimes(uint monsterId)
    {
        if (!monsterMaxKillTimes.ContainsKey(monsterId))
        {
            return 0;
        }
        MonsterMaxKillTimesInfo info = monsterMaxKillTimes[monsterId];
        return monsterMaxKillTimes[monsterId].addTimes;
    }

    /// <summary>
    /// Rewarded map ids are kept in one list per type; a type that has never been recorded reports
    /// false.
    /// </summary>
    public bool GetIfMapReward(uint mapId, uint type)
    {
        if (!rewardedMaps.ContainsKey(type))
        {
            return false;
        }
        return rewardedMaps[type].Contains(mapId);
    }

    /// <summary>
    /// Appends without checking for duplicates, so the same map can appear more than once in a
    /// type's list.
    /// </summary>
    public void SetIfMapReward(uint mapId, uint type)
    {
        if (!rewardedMaps.ContainsKey(type))
        {
            rewardedMaps[type] = new List<uint>();
        }
        rewardedMaps[type].Add(mapId);
    }

    /// <summary>
    /// Classifies the id by comparing it with the two id bases from GameConst, then reads the star
    /// count nested by type, main map id and dungeon id. Any missing level of the nesting gives 0.
    /// SetMonsterStar uses the same classification, so reads and writes land in the same slot.
    /// </summary>
    public uint GetMonsterStar(uint monsterId)
    {
        DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(monsterId);
        if (dungeon == null)
        {
            return 0;
        }
        uint type = 0;
        if (dungeon.id < (uint)GameConst.HardDungeonIdBase)
        {
            type = (uint)EDungeonMode.EliteDungeon;
        }
        else if (dungeon.id < (uint)GameConst.HeroDungeonIdBase)
        {
            type = (uint)EDungeonMode.HardDungeon;
        }
        else
        {
            type = (uint)EDungeonMode.HeroDungeon;
        }
        uint mapId = dungeon.dungeonMainId;
        if (!allMonsterStarOfMap.ContainsKey(type))
        {
            return 0;
        }
        if (!allMonsterStarOfMap[type].ContainsKey(mapId))
        {
            return 0;
        }
        if (!allMonsterStarOfMap[type][mapId].ContainsKey(monsterId))
        {
            return 0;
        }
        return allMonsterStarOfMap[type][mapId][monsterId];
    }

    /// <summary>
    /// Does nothing when the dungeon config maps the id to main id 0. Otherwise it creates the
    /// missing inner maps and overwrites the star count.
    /// </summary>
    public void SetMonsterStar(uint monsterId, uint star)
    {
        uint type = 0;
        uint mapId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetDungeonMainIdByDungeonId(monsterId);
        if (mapId == 0)
        {
            return;
        }
        if (monsterId < (uint)GameConst.HardDungeonIdBase)
        {
            type = (uint)EDungeonMode.EliteDungeon;
        }
        else if (monsterId < (uint)GameConst.HeroDungeonIdBase)
        {
            type = (uint)EDungeonMode.HardDungeon;
        }
        else
        {
            type = (uint)EDungeonMode.HeroDungeon;
        }
        if (!allMonsterStarOfMap.ContainsKey(type))
        {
            allMonsterStarOfMap[type] = new Dictionary<uint, Dictionary<uint, uint>>();
        }
        if (!allMonsterStarOfMap[type].ContainsKey(mapId))
        {
            allMonsterStarOfMap[type][mapId] = new Dictionary<uint, uint>();
        }
        allMonsterStarOfMap[type][mapId][monsterId] = star;
    }

    /// <summary>
    /// Returns the live nested map, not a copy.
    /// </summary>
    public Dictionary<uint, Dictionary<uint, Dictionary<uint, uint>>> GetAllMonsterStars()
    {
        return allMonsterStarOfMap;
    }

    /// <summary>
    /// Adds up the stars of every dungeon on every map of the given type; the default type is 1.
    /// </summary>
    public uint GetTotleStar(uint type = 1)
    {
        uint totalStar = 0;
        if (!allMonsterStarOfMap.ContainsKey(type))
        {
            return 0;
        }
        foreach (uint mapId in allMonsterStarOfMap[type].Keys)
        {
            foreach (uint monsterId in allMonsterStarOfMap[type][mapId].Keys)
            {
                totalStar += allMonsterStarOfMap[type][mapId][monsterId];
            }
        }
        return totalStar;
    }

    /// <summary>
    /// Sum over the dungeons of one map only. An unknown type or map gives 0.
    /// </summary>
    public uint GetMapStar(uint mapId, uint type = 1)
    {
        if (!allMonsterStarOfMap.ContainsKey(type))
        {
            return 0;
        }
        if (!allMonsterStarOfMap[type].ContainsKey(mapId))
        {
            return 0;
        }
        uint totalStar = 0;
        foreach (uint monsterId in allMonsterStarOfMap[type][mapId].Keys)
        {
            totalStar += allMonsterStarOfMap[type][mapId][monsterId];
        }
        return totalStar;
    }

    /// <summary>
    /// Grades a map from 0 to 3. totalStars is three per configured dungeon, and the earned stars
    /// are also multiplied by 3 before comparing. For example, with 4 dungeons totalStars is 12: 12
    /// earned stars give 36, which is at least 36, so grade 3; 8 give 24, at least 24, so grade 2;
    /// 5 give 15, so grade 1; 0 give grade 0.
    /// </summary>
    public uint GetMapRate(uint mapId, uint type)
    {
        List<uint> monsterIds = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetAllMonsterByDungeonMainId(mapId, type);
        uint dRate = 0;
        if (monsterIds == null || monsterIds.Count == 0)
        {
            return dRate;
        }
        uint totalStars = (uint)(monsterIds.Count * 3);
        uint mapStars = GetMapStar(mapId, type) * 3;
        if (mapStars == 0)
        {
            return 0;
        }
        else if (mapStars >= totalStars * 3)
        {
            return 3;
        }
        else if (mapStars >= totalStars * 2)
        {
            return 2;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Merges the received settings by id into the cache; ids that are absent from the message keep
    /// their old values.
    /// </summary>
    public void GameSettingInitWithData(PBGameSettings gameSettingsDB)
    {
        foreach (PBGameSetting setting in gameSettingsDB.settings)
        {
            gameSettings[setting.id] = setting;
        }
    }

    public void GameSettingChangeValue(PBGameSetting oneSetting)
    {
        gameSettings[oneSetting.id] = oneSetting;
    }

    public PBGameSetting GameSettingGetValue(data.EClientSaveData settingKey)
    {
        uint keyId = (uint)settingKey;
        if(gameSettings.ContainsKey(keyId))
        {
            return gameSettings[keyId];
        }
        return null;
    }

    /// <summary>
    /// A missing setting counts as false. Any int_val other than EBoolean.False counts as true.
    /// </summary>
    public bool GameSettingIsTrue(data.EClientSaveData settingKey)
    {
        PBGameSetting val = GameSettingGetValue(settingKey);
        if(null == val)
        {
            return false;
        }
        
        return (val.int_val == (uint)EBoolean.False) ? false : true;
    }

    public void GameSettingDelete(uint id)
    {
        if (gameSettings.ContainsKey(id))
        {
            gameSettings.Remove(id);
        }
    }

    /// <summary>
    /// 0 means no gift is stored for that type.
    /// </summary>
    public uint GetGiftOfType(uint type)
    {
        if (m_Type2Gifts.ContainsKey(type))
        {
            return m_Type2Gifts[type];
        }
        return 0;
    }

    public void ChangeGiftOfType(uint type, uint giftId)
    {
        m_Type2Gifts[type] = giftId;
    }

    public uint LastGetOnlineGiftTimeStamp
    {
        get { return lastGetOnlineGiftTimeStamp; }
        set { lastGetOnlineGiftTimeStamp = value; }
    }

    public uint GetOnlineGiftTimes
    {
        get { return getOnlineGiftTimes; }
        set { getOnlineGiftTimes = value; }
    }

    /// <summary>
    /// Gives 0 for a role that has no stored cooldown.
    /// </summary>
    public uint GetLaudCDByRoleId(uint roleId)
    {
        if(!m_laudCDInfos.ContainsKey(roleId))
            return 0;
        return m_laudCDInfos[roleId];
    }

    public void SetLaudCD(uint roleId, uint timeStamp)
    {
        m_laudCDInfos[roleId] = timeStamp;
    }

    /// <summary>
    /// Gives 0 for a role that has no stored cooldown.
    /// </summary>
    public uint GetSingleRoleZillinareBeatCDByRoleId(uint roleId)
    {
        if(!m_beatCDInfos.ContainsKey(roleId))
            return 0;
        return m_beatCDInfos[roleId];
    }

    public void SetBeatCD(uint roleId, uint timeStamp)
    {
        m_beatCDInfos[roleId] = timeStamp;
    }

    /// <summary>
    /// Once the current time reaches the stored refresh stamp, every cached target's done_times and
    /// rewarded flag are reset and the stamp moves forward by exactly one day. After a gap of
    /// several days, each later call resets again until the stamp passes the current time.
    /// </summary>
    private void ResetDailyTarget()
    {
        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        if (nowTime >= this.nextRefreshDailyTargetTimeStamp)
        {
            foreach(var unit in dailyTargets.Values)
            {
                unit.done_times = 0;
                unit.rewarded = false;
            }
            nextRefreshDailyTargetTimeStamp = nextRefreshDailyTargetTimeStamp + (uint)Consts.TOTAL_SECONDS_OF_ONE_DAY;
        }
    }

    /// <summary>
    /// Takes the next reset time from the server and merges the units by type. Units absent from
    /// the message stay cached.
    /// </summary>
    public void SetDailyTargetInfos(PBDailyTargetInfos infos)
    {
        nextRefreshDailyTargetTimeStamp = infos.ts_reset;
        for (int i = 0; i < infos.units.Count; ++i)
        {
            PBDailyTargetUnit info = infos.units[i] as PBDailyTargetUnit;
            dailyTargets[info.type] = info;
        }
        
    }

    public void UpdateOneDailyTarget(PBDailyTargetUnit unit)
    {
        dailyTargets[unit.type] = unit;
    }

    /// <summary>
    /// Applies the day reset first. A type with no record gets a zeroed, not-rewarded unit, which
    /// is stored so later updates can change it.
    /// </summary>
    public PBDailyTargetUnit GetDailyTargetUnit(EDailyTargetType type)
    {
        ResetDailyTarget();
        if (!dailyTargets.ContainsKey((uint)type))
        {
            PBDailyTargetUnit unit = new PBDailyTargetUnit();
            unit.type = (uint)type;
            unit.rewarded = false;
            unit.done_times = 0;
            dailyTargets[(uint)type] = unit;
        }
        return dailyTargets[(uint)type];
    }

    /// <summary>
    /// Counts the cached targets whose done_times have reached the configured times. Targets with
    /// no config template are skipped.
    /// </summary>
    public int GetFinishedDailyTarget()
    {
        ResetDailyTarget();
        int ret = 0;
        foreach (PBDailyTargetUnit db in dailyTargets.Values)
        {
            DailyTargetTemplate temp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(db.type);
            if (temp == null)
            {
                continue;
            }
            if (db.done_times >= temp.times)
            {
                ++ret;
            }
        }
        return ret;
    }

    /// <summary>
    /// Same count as GetFinishedDailyTarget, limited to finished targets whose reward has not been
    /// claimed.
    /// </summary>
    public int GetNotRewardedDailyTarget()
    {
        ResetDailyTarget();
        int ret = 0;
        foreach (PBDailyTargetUnit db in dailyTargets.Values)
        {
            DailyTargetTemplate temp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(db.type);
            if (temp == null)
            {
                continue;
            }
            if (db.done_times >= temp.times)
            {
                if (!db.rewarded)
                {
                    ++ret;
                }
            }
        }
        return ret;
    }

    public void SetSchoolChallengeInfo(PBSchoolChallengeInfo ci)
    {
        m_SchoolChallengeInfo = ci;
    }

    public PBSchoolChallengeInfo GetSchoolChallengeInfo()
    {
        return m_SchoolChallengeInfo;
    }


    /// <summary>
    /// Records a position once; repeated calls for the same position add nothing.
    /// </summary>
    public void SetBloodFightFullStarPoint(uint spot)
    {
        if (!m_fullStarPoints.Contains(spot))
        {
            m_fullStarPoints.Add(spot);
        }
    }

    /// <summary>
    /// True only if every position from 1 through pos has been recorded. pos 0 gives true because
    /// the loop does not run.
    /// </summary>
    public bool isFullStar(uint pos)
    {
        bool ret = true;
        for (uint i = 1; i <= pos; ++i)
        {
            if (!m_fullStarPoints.Contains(i))
            {
                ret = false;
            } 
        }
        return ret;
    }

    public void ResetBloodFightFullStarPoint()
    {
        m_fullStarPoints.Clear();
    }
    
    /// <summary>
    /// Clears every accumulated blood-fight buff. Without this, the additions in SetBloodFightBuff
    /// keep growing.
    /// </summary>
    public void ResetPropBuffs()
    {
        propBuffs.Clear();
    }

    /// <summary>
    /// The raw property id is cast straight to EFightBuffParams, so the ids passed in must match
    /// that enum's values.
    /// </summary>
    public void SetBloodFightInitBuff(uint propId, uint buff)
    {
        EFightBuffParams type = (EFightBuffParams)(int)propId;
        SetBloodFightBuff(type, buff);
    }

    /// <summary>
    /// Looks up the buff row and adds each of its five rate parameters that is nonzero to the
    /// running totals. An unknown table id changes nothing.
    /// </summary>
    public void SetBloodFightBuff(UInt32 tableId)
    {
        var buffBase = ConfigInstance.Instance().GetFightBuffById(tableId);
        if (null == buffBase)
        {
            return;
        }

        if (buffBase.allFightBuffVals[EFightBuffParams.EFB_OutterPowerRate] != 0)
        {
            SetBloodFightBuff(EFightBuffParams.EFB_OutterPowerRate, buffBase.allFightBuffVals[EFightBuffParams.EFB_OutterPowerRate]);
        }

        if (buffBase.allFightBuffVals[EFightBuffParams.EFB_DefencePowerRate] != 0)
        {
            SetBloodFightBuff(EFightBuffParams.EFB_DefencePowerRate, buffBase.allFightBuffVals[EFightBuffParams.EFB_DefencePowerRate]);
        }

        if (buffBase.allFightBuffVals[EFightBuffParams.EFB_InnerPowerRate] != 0)
        {
            SetBloodFightBuff(EFightBuffParams.EFB_InnerPowerRate, buffBase.allFightBuffVals[EFightBuffParams.EFB_InnerPowerRate]);
        }

        if (buffBase.allFightBuffVals[EFightBuffParams.EFP_MaxHpRate] != 0)
        {
            SetBloodFightBuff(EFightBuffParams.EFP_MaxHpRate, buffBase.allFightBuffVals[EFightBuffParams.EFP_MaxHpRate]);
        }

        if (buffBase.allFightBuffVals[EFightBuffParams.EFB_AgilityPowerRate] != 0)
        {
            SetBloodFightBuff(EFightBuffParams.EFB_AgilityPowerRate, buffBase.allFightBuffVals[EFightBuffParams.EFB_AgilityPowerRate]);
        }
    }

    /// <summary>
    /// Adds to the existing total instead of replacing it. For example, buffs of 10 and then 15 on
    /// the same parameter leave 25.
    /// </summary>
    private void SetBloodFightBuff(EFightBuffParams type, uint buff)
    {
        if (propBuffs.ContainsKey(type))
        {
            propBuffs[type] = propBuffs[type] + buff;
        }
        else
        {
            propBuffs[type] = buff;
        }
    }

    /// <summary>
    /// A parameter that has never been buffed gives 0.
    /// </summary>
    public uint GetBloodBuffByType(EFightBuffParams type)
    {
        if (propBuffs.ContainsKey(type))
        {
            return propBuffs[type];
        }
        return 0;
    }

    public void SetBloodFightReward(PBLootReward reward)
    {
        bloodFightReward = reward;
    }

    public PBLootReward GetBloodFightReward()
    {
        return bloodFightReward;
    }

    /// <summary>
    /// Every block of 7 positions is worth 5 points, and within a block the 4th and 7th positions
    /// add nothing. Traced: 3 gives 3, 4 gives 4 - 1 = 3, 7 gives 7 - 2 = 5, and 12 gives 12 - 2 -
    /// 1 = 9.
    /// </summary>
    public uint GetPointsByPos(uint posNum)
    {
        uint points = posNum - posNum / 7 * 2;
        uint pos = posNum % 7;
        if (pos >= 4)
        {
            --points;
        }

        return points;
    }

    /// <summary>
    /// Merges the summon records by inn id; inns absent from the message keep their cached records.
    /// </summary>
    public void SetSummonInfos(PBInnInfos infos)
    {
        for (int i = 0; i < infos.infos.Count; ++i)
        {
            PBInnSummonTimesInfo info = infos.infos[i] as PBInnSummonTimesInfo;
            allInnInfos[info.id] = info;
        }
    }

    /// <summary>
    /// An unknown inn gets a fresh record with no free uses and no last-use time. A known inn has
    /// its daily free count set back to 0 when its last free summon was before today's zero stamp.
    /// The returned record is the cached object itself.
    /// </summary>
    public PBInnSummonTimesInfo GetOneInnState(uint id)
    {
        if (!allInnInfos.ContainsKey(id))
        {
            PBInnSummonTimesInfo info = new PBInnSummonTimesInfo();
            info.id = id;
            info.daily_free_times = 0;
            info.last_free_timestamp = 0;
            allInnInfos[id] = info;
        }
        else
        {
            InnTemplate inn = ConfigInstance.Instance().GetInn(id, 0);
            uint nowStamp = LocalServerTimeManager.Instance.GetNowTime();
            uint resetStamp = LocalServerTimeManager.Instance.GetZeroStamp(allInnInfos[id].last_free_timestamp);
            uint zeroStamp = LocalServerTimeManager.Instance.GetZeroStamp(nowStamp);
            if(resetStamp < zeroStamp)
            {
                allInnInfos[id].daily_free_times = 0;
            }
        }

        return allInnInfos[id];
    }

    /// <summary>
    /// Ingot summons are never free. An inn with no record counts as free, and a missing template
    /// counts as not free. Otherwise uses must remain and the cooldown after the last free summon
    /// must have passed. The record is read directly, so the day reset in GetOneInnState does not
    /// apply here.
    /// </summary>
    public bool CanFreeSummon(uint id)
    {
        if (id == (uint)ESummonType.ESummon_Ingot)
        {
            return false;
        }

        if (!allInnInfos.ContainsKey(id))
        {
            return true;
        }
        PBInnSummonTimesInfo info = allInnInfos[id] as PBInnSummonTimesInfo;
        InnTemplate inn = ConfigInstance.Instance().GetInn(id, 0);
        if (null == inn)
        {
            return false;
        }
        uint coolDown = inn.coolDownTime + info.last_free_timestamp;
        uint leftTimes = inn.maxSummonTimes - info.daily_free_times;
        uint nowStamp = LocalServerTimeManager.Instance.GetNowTime();

        if (leftTimes > 0 && coolDown < nowStamp)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Merges the records by type into the cache.
    /// </summary>
    public void SetFakeRandomInfos(PBFakeRandomInfos infos)
    {
        for (int i = 0; i < infos.infos.Count; ++i)
        {
            PBFakeRandomInfo info = infos.infos[i] as PBFakeRandomInfo;
            fakeRandomInfos[info.type] = info;
        }
    }

    /// <summary>
    /// A type with no record reports 0 credits.
    /// </summary>
    public uint GetFakeRandomCredit(uint type)
    {
        if(fakeRandomInfos.ContainsKey(type))
        {
            PBFakeRandomInfo info = fakeRandomInfos[type];
            return info.credits;
        }

        return 0;
        
    }

    /// <summary>
    /// On a month change the recorded days are dropped before the new day is added. Only the month
    /// number is compared, not the year.
    /// </summary>
    public void AddSignInDay(uint day)
    {
        DateTime dtm = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());

        if (dtm.Month != m_currentMonth)
        {
            m_signInInfo.Clear();
            m_currentMonth = (uint)dtm.Month;
        }

        if (!m_signInInfo.Contains(day))
        {
            m_signInInfo.Add(day);
        }
    }

    /// <summary>
    /// On a month change this also clears the recorded days and reports false, so a check alone can
    /// reset the sign-in list.
    /// </summary>
    public bool CheckIfSignIn(uint day)
    {
        DateTime dtm = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());

        if (dtm.Month != m_currentMonth)
        {
            m_signInInfo.Clear();
            m_currentMonth = (uint)dtm.Month;
            return false;
        }

        return m_signInInfo.Contains(day) ? true : false;
    }

    private uint m_currentMonth;
    public uint CurrentMonth
    {
        get
        {
            return m_currentMonth;
        }
        set
        {
            m_currentMonth = value;
        }
    }
    
    public bool hasGotloginReward = false;
    /// <summary>
    /// Picks from config array 1801 the entry at index min(value - 1, count - 1), using the value
    /// read into vipLevel, and subtracts today's raffle count, clamping at 0. For example, with 5
    /// entries and a value of 3, entry 2 is used. A value of 0 or less leaves the default at 0. It
    /// returns false only when no uses remain and hasGotloginReward is false.
    /// </summary>
    public bool GetNowLeftFreeTimesCount()
    {
        int vipLevel = (int)Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_SuccessiveDays);
        int defualtTimes = 0;
        ArrayList times = ConfigInstance.Instance().SCGetConstantArrayById(1801);
        for (int i = times.Count - 1; i >= 0; i--)
        {
            if (vipLevel - 1 >= i)
            {
                defualtTimes = int.Parse(times[i].ToString());
                break;
            }
        }
        
        int leftTimes = defualtTimes - (int)Instance.GetDailyRoleVarInRolePropertiesTransfer(ERoleDailyVars.RV_DAILY_LoginRaffleNums).m_Val;
        leftTimes = leftTimes < 0 ? 0 : leftTimes;
        if (leftTimes <= 0 && !hasGotloginReward)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True when no reward has been claimed yet today. If one was claimed today, the hour and
    /// minute of that claim time are checked against the configured window, and inside the window
    /// the result is false. A missing config entry or missing reward record gives false.
    /// </summary>
    public bool BaiJiaYan()
    {
        var defaultCfg = ConfigInstance.Instance().GetTimingReward((uint)ETimingRewardType.TRT_BaiJiaYan);
        if (defaultCfg == null)
        {
            return false;
        }
        var tmInfo = Instance.GetRoleTimingReward(ETimingRewardType.TRT_BaiJiaYan);
        if (tmInfo == null)
        {
            return false;
        }

        DateTime tmNow = LocalServerTimeManager.ConvertIntDateTime(tmInfo.last_reward_timestamp);

        uint zeroTime = LocalServerTimeManager.Instance.GetZeroStamp(tmInfo.last_reward_timestamp);

        DateTime tmInCfg = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint ZeroInCfg = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());
        if (zeroTime != ZeroInCfg)
        {
            return true;
        }
        if (TimingRewardConfig.IsInWindow(defaultCfg, (uint)tmNow.Hour, (uint)tmNow.Minute))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True only when the daily counter read here is 0.
    /// </summary>
    public bool Consecrate()
    {
        uint leftTimes = Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_FetchConsecrateTimes);
        if (leftTimes > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True only when this daily counter is 0, the same rule as Consecrate.
    /// </summary>
    public bool DailyStudy()
    {
        uint leftTimes = Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_NumericPolishTimes);
        if (leftTimes == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// False when template 1 is missing, when the hero is below the minimum level for slot 1, or
    /// when today's count has reached the cap from constant 2201.
    /// </summary>
    public bool PreemPtion()
    {
        var preemptionTimes = Instance.GetDailyRoleVarInRolePropertiesTransfer(data.ERoleDailyVars.RV_DAILY_WrestSlotTime).m_Val;
        var maxCalled = ConfigInstance.Instance().SCGetConstantValueById(2201);
        WrestSlotTimeTemplate info = ConfigInstance.Instance().GetWrestSlotTimeById(1);
        if (null == info)
        {
            return false;
        }

        uint minLevel = ConfigInstance.Instance().GetMinLevelToWrestSlot(1);
        uint myLevel = HeroLevel;
        if (minLevel > myLevel)
        {
            return false;
        }
        if (preemptionTimes >= maxCalled)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Available once the hero level reaches the boss template's m_limit; a missing template means
    /// false.
    /// </summary>
    public bool WorldBoss()
    {
        WorldBossTemplate info = ConfigInstance.Instance().GetWorldBossTime();
        if (null == info)
        {
            return false;
        }

        uint heroLevel = HeroLevel;

        if (info.m_limit > heroLevel)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Requires the hero level from constant 2510. After that, the lifetime count read here must
    /// stay below the VIP parameter, which is written into restimes through the ref argument.
    /// </summary>
    public bool BloodFight()
    {
        var bloodFightLv = ConfigInstance.Instance().SCGetConstantValueById(2510);
        if (HeroLevel < bloodFightLv)
        {
            return false;
        }
        var cmbtimes = Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTimes);
        var restimes = 0u;
        (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig).GetParamFuncParam(EVIPControlType.VCT_BloodFight, ConfigInstance.Instance().GetMyVIPLV(), ref restimes);
        return (cmbtimes < restimes);
    }

    private List<uint> openHeroMaps = new List<uint>();

    Dictionary<uint, uint> allHasGotBoxDungeonIds = new Dictionary<uint, uint>();
    Dictionary<uint, List<uint>> rewardedMaps = new Dictionary<uint, List<uint>>();
    /// <summary>
    /// Stars nested as mode type, then main map id, then dungeon id.
    /// </summary>
    Dictionary<uint, Dictionary<uint, Dictionary<uint, uint>>> allMonsterStarOfMap = new Dictionary<uint, Dictionary<uint, Dictionary<uint, uint>>>();

    private List<uint> allTitles = new List<uint>();

    Dictionary<uint, PBGameSetting> gameSettings = new Dictionary<uint, PBGameSetting>();

    private Dictionary<uint, uint> m_Type2Gifts = new Dictionary<uint, uint>();
    /// <summary>
    /// Holds the reset time used by RefreshMonsterKillTimes. It is public and is overwritten there
    /// whenever the day changes.
    /// </summary>
    public uint NormalInstanceResetTimeStamp;
    public uint HardInstanceResetTimeStamp;
    public uint heroInstanceResetTimeStamp;

    uint lastGetOnlineGiftTimeStamp;
    uint getOnlineGiftTimes;

    Dictionary<uint, uint> m_laudCDInfos = new Dictionary<uint, uint>();
    Dictionary<uint, uint> m_beatCDInfos = new Dictionary<uint, uint>();


    /// <summary>
    /// Next daily-target reset time in server seconds. It is set by SetDailyTargetInfos and moved
    /// forward by ResetDailyTarget.
    /// </summary>
    private uint nextRefreshDailyTargetTimeStamp;
    Dictionary<uint, PBDailyTargetUnit> dailyTargets = new Dictionary<uint, PBDailyTargetUnit>();
    PBSchoolChallengeInfo m_SchoolChallengeInfo;
    private List<uint> m_fullStarPoints = new List<uint>();
    private Dictionary<EFightBuffParams, uint> propBuffs = new Dictionary<EFightBuffParams, uint>();
    private PBLootReward bloodFightReward;
    private Dictionary<uint, PBInnSummonTimesInfo> allInnInfos = new Dictionary<uint, PBInnSummonTimesInfo>();
    private Dictionary<uint, PBFakeRandomInfo> fakeRandomInfos = new Dictionary<uint, PBFakeRandomInfo>();
    private List<uint> m_signInInfo = new List<uint>();
    private uint currentDungeonId;
    private uint currentHardDungeonId;
    private uint currentHeroDungeonId;
    /// <summary>
    /// One refresh time shared by the open-map list and the roll counts. Writing either one marks
    /// both as current for today.
    /// </summary>
    private uint zillinaireDataLastRefreshTime;
    private List<uint> openingZillinaireMaps = new List<uint>();
    private Dictionary<uint, uint> rollTimesOfMaps = new Dictionary<uint, uint>();

    private Dictionary<EActivityType, bool> activityHasNew = new Dictionary<EActivityType, bool>();

    public bool hasOpenLunJianPanel;

    private List<uint> hasGotVipGifts = new List<uint>();
    Dictionary<uint, Dictionary<uint, uint>> disCountInfo = new Dictionary<uint, Dictionary<uint, uint>>();// key1: PBField.PLAY_BEHAVIOR Key2: PBField.CONSE_PARAM_ID value: PBField.RATE
    public Dictionary<EConsumptionParams, ERoleIntVars> consumpParam2ERoleVars = new Dictionary<EConsumptionParams, ERoleIntVars>();
    /// <summary>
    /// Called from the constructor, so the map exists before any caller reads it. It links six
    /// consumption parameters to the role variables that hold those currencies.
    /// </summary>
    private void InitConsumpStruct()
    {
        consumpParam2ERoleVars[EConsumptionParams.CP_Coin] = ERoleIntVars.RV_INT_Coin;
        consumpParam2ERoleVars[EConsumptionParams.CP_Gold] = ERoleIntVars.RV_INT_Gold;
        consumpParam2ERoleVars[EConsumptionParams.CP_Prestige] = ERoleIntVars.RV_INT_Prestige;
        consumpParam2ERoleVars[EConsumptionParams.CP_Wisdom] = ERoleIntVars.RV_INT_Wisdom;
        consumpParam2ERoleVars[EConsumptionParams.CP_SoulStone] = ERoleIntVars.RV_INT_SoulStone;
        consumpParam2ERoleVars[EConsumptionParams.CP_Achievement] = ERoleIntVars.RV_INT_Achievement;
    }

    public uint CanConsume(uint consumptionId)
    {
        return (uint)ECommonReturnType.ECRT_Success;
    }

    public uint CanConsume(List<uint> consumptionIds)
    {
        return (uint)ECommonReturnType.ECRT_Success;
    }

    private Dictionary<uint, uint> globalLimitSaleBoughtInfo = new Dictionary<uint, uint>();


    /// <summary>
    /// With no discount entry, the rate returned is PERCENT_BASE, so the price stays the same; a
    /// stored rate is turned into a float unchanged.
    /// </summary>
    private float GetDisCountRate(EPlayBehaviorType playBehavior, EConsumptionParams consumptionParam)
    {
        if (!disCountInfo.ContainsKey((uint)playBehavior))
        {
            return Consts.PERCENT_BASE;
        }
        if (!disCountInfo[(uint)playBehavior].ContainsKey((uint)consumptionParam))
        {
            return Consts.PERCENT_BASE;
        }
        return (float)disCountInfo[(uint)playBehavior][(uint)consumptionParam] * 1.0F;
    }

    /// <summary>
    /// Scales the price by rate over PERCENT_BASE and rounds up. For example, if the rate is half
    /// of PERCENT_BASE, 101 becomes ceil(50.5), which is 51.
    /// </summary>
    public uint RealConsumeMoney(EPlayBehaviorType playBehavior, EConsumptionParams consumptionParam, uint money)
    {
        return (uint)Mathf.Ceil((float)money * Instance.GetDisCountRate(playBehavior, consumptionParam) / Consts.PERCENT_BASE);
    }

    /// <summary>
    /// Records each VIP level once, no matter how often it is added.
    /// </summary>
    public void AddNewBoughtDiscountGoodsVIPLevel(uint VIPLv)
    {
        if (!hasGotVipGifts.Contains(VIPLv))
        {
            hasGotVipGifts.Add(VIPLv);
        }
    }

    public List<uint> GetAllVIPStoreBoughtDiscountGoodsVIPLevels()
    {
        return hasGotVipGifts;
    }

    /// <summary>
    /// Stamps the shared refresh time and adds the map type once.
    /// </summary>
    public void AddZillinaireFlags(uint type)
    {
        zillinaireDataLastRefreshTime = LocalServerTimeManager.Instance.GetNowTime();
        if (!openingZillinaireMaps.Contains(type))
        {
            openingZillinaireMaps.Add(type);
        }
    }

    /// <summary>
    /// Data stamped on an earlier day reads as closed without being cleared; a new add re-stamps it
    /// and brings the old types back.
    /// </summary>
    public bool GetZillinaireMapIfOpen(uint type)
    {
        if (LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime()) != LocalServerTimeManager.Instance.GetZeroStamp(zillinaireDataLastRefreshTime))
        {
            return false;
        }
        return openingZillinaireMaps.Contains(type);
    }

    /// <summary>
    /// Stamps the shared refresh time, so writing any roll count also makes the open-map list count
    /// as today's data.
    /// </summary>
    public void SetRollTimesOfMap(uint type, uint times)
    {
        zillinaireDataLastRefreshTime = LocalServerTimeManager.Instance.GetNowTime();
        rollTimesOfMaps[type] = times;
    }

    /// <summary>
    /// Gives 0 if the data was stamped on an earlier day, or if the type has no record.
    /// </summary>
    public uint GetRollTimesOfMap(uint type)
    {
        if (LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime()) != LocalServerTimeManager.Instance.GetZeroStamp(zillinaireDataLastRefreshTime))
        {
            return 0;
        }
        if (!rollTimesOfMaps.ContainsKey(type))
        {
            return 0;
        }
        return rollTimesOfMaps[type];
    }

    public bool Zillinaire(uint type)
    {
        return true;
    }

    /// <summary>
    /// Rebuilds the discount table from scratch. A later entry with the same behaviour and
    /// parameter overwrites an earlier one.
    /// </summary>
    public void SetDisCountInfo(List<PBDiscountActivityPrimitive> infos)
    {
        disCountInfo.Clear();
        for (int i = 0; i < infos.Count; ++i)
        {
            PBDiscountActivityPrimitive info = infos[i] as PBDiscountActivityPrimitive;
            if (!disCountInfo.ContainsKey(info.play_behavior))
            {
                disCountInfo[info.play_behavior] = new Dictionary<uint, uint>();
            }
            disCountInfo[info.play_behavior][info.param_id] = info.rate;
        }
    }
    
    /// <summary>
    /// Keyed by item type, then by equality flag, with the last timestamp as value.
    /// </summary>
    private Dictionary<uint, Dictionary<uint, uint>> robFlagsLastTimeStamp = new Dictionary<uint, Dictionary<uint, uint>>();

    /// <summary>
    /// Keeps the latest timestamp per item type and equality flag, so an older timestamp never
    /// overwrites a newer one. An item id unknown to config is ignored.
    /// </summary>
    public void SetRobTimeStamp(uint templateId, uint timeStamp)
    {
        ItemBase temp = ConfigInstance.Instance().GetItem(templateId);
        if (temp == null)
        {
            return;
        }
        if (!robFlagsLastTimeStamp.ContainsKey(temp.ItemType))
        {
            robFlagsLastTimeStamp[temp.ItemType] = new Dictionary<uint, uint>();
        }
        if (!robFlagsLastTimeStamp[temp.ItemType].ContainsKey(temp.EqualityFlag))
        {
            robFlagsLastTimeStamp[temp.ItemType][temp.EqualityFlag] = timeStamp;
        }
        else
        {
            robFlagsLastTimeStamp[temp.ItemType][temp.EqualityFlag] = (robFlagsLastTimeStamp[temp.ItemType][temp.EqualityFlag] > timeStamp ? robFlagsLastTimeStamp[temp.ItemType][temp.EqualityFlag] : timeStamp);
        }
    }

    public uint GetRobFlagLastTimeStamp(uint type, uint flag)
    {
        if (!robFlagsLastTimeStamp.ContainsKey(type) || !robFlagsLastTimeStamp[type].ContainsKey(flag))
        {
            return 0;
        }
        return robFlagsLastTimeStamp[type][flag];
    }

    /// <summary>
    /// Set by GetAllRobFlagByRobType just before it sorts, because the comparer SortRobFlagList has
    /// no other way to learn the type.
    /// </summary>
    private EItemType lastGetRobListType;
    /// <summary>
    /// Collects the distinct equality flags of items in the bag that matches the fragment type. It
    /// then adds flags still inside the validity window from constant 6000 and returns them sorted
    /// by SortRobFlagList. An unsupported type logs an error and works on an empty list.
    /// </summary>
    public List<uint> GetAllRobFlagByRobType(EItemType type)
    {
        lastGetRobListType = type;
        List<object> targets = null;

        switch (type)
        {
            case EItemType.IT_CardFragment:
                targets = GetItemsListByBagType((uint)EBagType.BagType_WarriorSouls);
                break;
            case EItemType.IT_SkillFragment:
                targets = GetItemsListByBagType((uint)EBagType.BagType_SkillFragment);
                break;
            case EItemType.IT_EquipFragment:
                targets = GetItemsListByBagType((uint)EBagType.BagType_EquipFragment);
                break;
            case EItemType.IT_FormBookFragment:
                targets = GetItemsListByBagType((uint)EBagType.BagType_FormBookFragment);
                break;
            default:
                Debug.LogError("Error Fragment Type: " + type);
                targets = new List<object>();
                break;
        }


        List<uint> robs = new List<uint>();

        for (int i = 0; i < targets.Count; ++i)
        {
            ItemBase temp = ConfigInstance.Instance().GetItem((uint)targets[i]);
            if (temp == null)
            {
                continue;
            }
            if (robs.Contains(temp.EqualityFlag))
            {
                continue;
            }
            robs.Add(temp.EqualityFlag);
            if (robFlagsLastTimeStamp.ContainsKey(temp.EqualityFlag))
            {
                robFlagsLastTimeStamp.Remove(temp.EqualityFlag);
            }
        }

        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        uint validalbeTime = ConfigInstance.Instance().SCGetConstantValueById(6000);

        if (robFlagsLastTimeStamp.ContainsKey((uint)type))
        {
            // The keys are copied first because entries are removed during the loop, which cannot
            // be done while enumerating the dictionary itself.
            List<uint> keys = new List<uint>(robFlagsLastTimeStamp[(uint)type].Keys);
            foreach (uint key in keys)
            {
                // An entry is dropped once now is later than its timestamp plus the window. For
                // example, timestamp 5000 with window 600 expires at 5601.
                if (nowTime > validalbeTime + robFlagsLastTimeStamp[(uint)type][key])
                {
                    robFlagsLastTimeStamp[(uint)type].Remove(key);
                }
            }

            foreach (uint key in robFlagsLastTimeStamp[(uint)type].Keys)
            {
                if (!robs.Contains(key))
                {
                    robs.Add(key);
                }
            }

        }

        robs.Sort(SortRobFlagList);
        return robs;
    }

    /// <summary>
    /// Entries with no rob info or no item come first. After that the order is higher quality
    /// first, then fewer fragments with a held count of 0, then larger template id. Both lookups
    /// use lastGetRobListType.
    /// </summary>
    private int SortRobFlagList(uint a, uint b)
    {


        RobInfoBase objA = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(lastGetRobListType, a);
        RobInfoBase objB = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(lastGetRobListType, b);
        if (objA == null)
        {
            return -1;
        }
        if (objB == null)
        {
            return 1;
        }
        ItemBase itemA = ConfigInstance.Instance().GetItem(objA.templateId);
        ItemBase itemB = ConfigInstance.Instance().GetItem(objB.templateId);
        if (itemA == null)
        {
            return -1;
        }
        if (itemB == null)
        {
            return 1;
        }
        if (itemA.Quality != itemB.Quality)
        {
            return (int)(itemB.Quality - itemA.Quality);
        }

        int aCountA = 0;
        for (int i = 0; i < objA.fragments.Count; ++i)
        {
            if (Instance.GetItem(objA.fragments[i]) == 0)
            {
                ++aCountA;
            }
        }
        int aCountB = 0;
        for (int i = 0; i < objB.fragments.Count; ++i)
        {
            if (Instance.GetItem(objB.fragments[i]) == 0)
            {
                ++aCountB;
            }
        }

        if (aCountA != aCountB)
        {
            // The difference of missing-fragment counts puts a flag missing 1 fragment before one
            // missing 3.
            return aCountA - aCountB;
        }

        return (int)(objB.templateId - objA.templateId);
    }

    /// <summary>
    /// Only warriors already in the warrior-card bag are updated; unknown template ids are ignored.
    /// </summary>
    public void ChangeMeridians(protocol.GCMeridiansChangeNtf data)
    {
        Bag TeamBag = GetBagByType(EBagType.BagType_WarriorCards);
        if (!TeamBag.warriorCards.ContainsKey(data.warrior_template_id))
        {
            return;
        }
        WrapWarrior Warrior = TeamBag.warriorCards[data.warrior_template_id];
        Warrior.warrior.UpdateMeridians(data.meridians);
    }


    /// <summary>
    /// mailGiftIds keeps the ids in descending order for display, and mailGifts holds the content.
    /// DelMail requires the id in both.
    /// </summary>
    private List<uint> mailGiftIds = new List<uint>();
    private Dictionary<uint, PBMailGift> mailGifts = new Dictionary<uint, PBMailGift>();

    /// <summary>
    /// The id is inserted in order only when it is new. Either way the stored gift is replaced by
    /// the one passed in.
    /// </summary>
    public void AddNewMailGift(PBMailGift gift)
    {
        if (!mailGiftIds.Contains(gift.id))
        {
            InsertMailId(gift.id);
        }
        mailGifts[gift.id] = gift;
    }

    /// <summary>
    /// An empty list, or an id smaller than the last one, is appended. Otherwise the id goes in
    /// before the first smaller id.
    /// </summary>
    private void InsertMailId(uint mailId)
    {
        if (mailGiftIds.Count == 0)
        {
            mailGiftIds.Add(mailId);
            return;
        }
        if (mailGiftIds[mailGiftIds.Count - 1] > mailId)
        {
            mailGiftIds.Add(mailId);
            return;
        }
        // The new id goes before the first smaller id. For example, inserting 7 into [9, 5, 2]
        // gives [9, 7, 5, 2], while 1 is appended by the earlier check.
        for (int i = 0; i < mailGiftIds.Count; ++i)
        {
            if (mailGiftIds[i] < mailId)
            {
                mailGiftIds.Insert(i, mailId);
                break;
            }
        }
    }

    /// <summary>
    /// Logs an error and changes nothing unless the id is in both the ordered list and the gift
    /// map.
    /// </summary>
    public void DelMail(uint id)
    {
        if (!mailGiftIds.Contains(id) || !mailGifts.ContainsKey(id))
        {
            Debug.LogError("Uncontain Mail id:" + id);
            return;
        }
        mailGiftIds.Remove(id);
        mailGifts.Remove(id);
    }

    /// <summary>
    /// Returns the live list, already in descending order.
    /// </summary>
    public List<uint> GetSortedMailGiftIds()
    {
        return mailGiftIds;
    }

    /// <summary>
    /// Logs an error and returns null for an unknown id.
    /// </summary>
    public PBMailGift GetMailById(uint id)
    {
        if (!mailGifts.ContainsKey(id))
        {
            Debug.LogError("Uncontain Mail id:" + id);
            return null;
        }
        return mailGifts[id];
    }



    private Dictionary<uint, uint> swordRankRewardInfo = new Dictionary<uint, uint>();
    private List<uint> canGetRewardRanks = new List<uint>();
    /// <summary>
    /// A pair whose second value is 0 removes the rank from the claimable list. Otherwise the loot
    /// id for the rank is cached; if that id is 0 the rank is removed, and if not it is inserted in
    /// ascending order. For example, adding 4 to [1, 3, 5] gives [1, 3, 4, 5].
    /// </summary>
    public void SetRankRewardInfo(PBUIntPair pair)
    {
        if (pair.second == 0)
        {
            if (canGetRewardRanks.Contains(pair.first))
            {
                canGetRewardRanks.Remove(pair.first);
            }
            return;
        }
        uint temp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_SwordRankReward) as SwordRankRewardConfig).GetRankRewardByRank(pair.first);
        swordRankRewardInfo[pair.first] = temp;
        if (temp == 0)
        {
            if (canGetRewardRanks.Contains(pair.first))
            {
                canGetRewardRanks.Remove(pair.first);
            }
            return;
        }
        if (canGetRewardRanks.Count == 0)
        {
            canGetRewardRanks.Add(pair.first);
            return;
        }
        if (!canGetRewardRanks.Contains(pair.first))
        {
            bool found = false;
            for (int i = 0; i < canGetRewardRanks.Count; ++i)
            {
                if (canGetRewardRanks[i] > pair.first)
                {
                    canGetRewardRanks.Insert(i, pair.first);
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                canGetRewardRanks.Add(pair.first);
            }
        }
    }

    public List<uint> GetValidRewardRanks()
    {
        return canGetRewardRanks;
    }

    /// <summary>
    /// Gives 0 for a rank that has never been given a loot id.
    /// </summary>
    public uint GetLootIdByRank(uint rank)
    {
        if (!swordRankRewardInfo.ContainsKey(rank))
        {
            return 0;
        }
        return swordRankRewardInfo[rank];
    }
    private PBConsecrate m_consecrateInfos;

    public void SetConsecrateInfo(PBConsecrate con)
    {
        m_consecrateInfos = con;
    }

    public PBConsecrate GetConsectateInfo()
    {
        return m_consecrateInfos;
    }

    private List<PBStoreSetting> allSettings = new List<PBStoreSetting>();
    /// <summary>
    /// Keeps the received list object itself and replaces any earlier settings.
    /// </summary>
    public void SetStoreConfig(protocol.GCGetStoreConfigAck recvData)
    {
        allSettings = recvData.settings.settings;
    }

    private HashSet<uint> boughtGiftIDs = new HashSet<uint>();
    /// <summary>
    /// Adds to the existing set without clearing it first; the HashSet drops duplicates.
    /// </summary>
    public void SetBoughtGiftIDs(PBHaveBuyGiftIds infos)
    {
        for (int i = 0; i < infos.have_buy_gift_id.Count; ++i)
        {
            boughtGiftIDs.Add(infos.have_buy_gift_id[i]);
        }
    }

    public void AddBoughtGiftBag(uint id)
    {
        if (!boughtGiftIDs.Contains(id))
        {
            boughtGiftIDs.Add(id);
        }
    }

    public bool HasBoughtGiftID(uint id)
    {
        return boughtGiftIDs.Contains(id);
    }

    private List<string> m_newFunBtns = new List<string>();

    /// <summary>
    /// Each button name is listed once; adding it again does nothing.
    /// </summary>
    public void SetNewFunBtnListInfo(string btn)
    {
        if (!m_newFunBtns.Contains(btn))
        {
            m_newFunBtns.Add(btn);
        }
    }

    public void ReleaseNewFunBtnList(string btn)
    {
        if (m_newFunBtns.Contains(btn))
        {
            m_newFunBtns.Remove(btn);
        }
    }

    public List<string> GetNewFunBtnList()
    {
        return m_newFunBtns;
    }

    public void SetSlaveData(PBSlaveDataDB slaveData)
    {
        mSlaveData = slaveData;
    }

    public PBSlaveDataDB mSlaveData;
    public Dictionary<uint, string> mSlaverMsg = new Dictionary<uint, string>();
    public List<uint> mSortedSlaverMsgIds = new List<uint>();

    /// <summary>
    /// Stores or overwrites each message by id, appends ids that are new, and re-sorts the ids so
    /// the largest comes first. A null message is ignored.
    /// </summary>
    public void AddSlaverMsg(PBSlaveMsgDB msg)
    {
        if (null != msg)
        {
            for (int i = 0; i < msg.info.Count; ++i)
            {
                mSlaverMsg[msg.info[i].id] = msg.info[i].msg;
                if (!mSortedSlaverMsgIds.Contains(msg.info[i].id))
                {
                    mSortedSlaverMsgIds.Add(msg.info[i].id);
                }
            }
            mSortedSlaverMsgIds.Sort(SortMsgId);
        }
    }

    private int SortMsgId(uint a, uint b)
    {
        return (int)(b - a);
    }

    public Dictionary<uint, uint> invite_levelInfo = new Dictionary<uint, uint>();
    public Dictionary<uint, uint> invite_rechargeInfo = new Dictionary<uint, uint>();
    public List<uint> hasGetInviteRewardIds = new List<uint>();

    /// <summary>
    /// Looks up level or recharge progress by key. A missing key, or any other type, gives 0.
    /// </summary>
    public uint GetProgressByTypeAndKey(uint type, uint key)
    {
        if (type == (uint)EInviteProgressType.EIPT_LEVEL)
        {
            if (!invite_levelInfo.ContainsKey(key))
            {
                return 0;
            }
            return invite_levelInfo[key];
        }
        else if (type == (uint)EInviteProgressType.EIPT_RECHARGE)
        {
            if (!invite_rechargeInfo.ContainsKey(key))
            {
                return 0;
            }
            return invite_rechargeInfo[key];
        }
        return 0;
    }

    public data.PBThirtyDaySignInCfgDB tdsi_cfg_DB
    {
        // When a refresh time is set and the day has changed since then, this drops the cached
        // config, moves the refresh time into today, sends both thirty-day sign-in requests and
        // returns null. Later reads on the same day return null until the setter stores new data.
        get
        {
            if (tdsi_refreshTime != 0)
            {
                uint refreshTime = LocalServerTimeManager.Instance.GetZeroStamp(tdsi_refreshTime);
                uint nowTime = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());
                if (refreshTime != nowTime)
                {
                    tdsi_cfg_db = null;
                    // Today's zero stamp plus one is still inside today, so the comparison above
                    // holds for the rest of the day and the requests are not sent again.
                    tdsi_refreshTime = nowTime + 1;
                    GSNetManager.Instance.SendCGThirtyDaySignInCfgReq();
                    GSNetManager.Instance.SendCGThirtyDaySignInInfoReq();
                    return null;
                }
            }
            return tdsi_cfg_db;
        }
        set
        {
            tdsi_cfg_db = value;
        }
    }

    public uint tdsi_haveGetNum = 0;
    public uint tdsi_todayGetFlag = 0;
    /// <summary>
    /// 0 turns off the day check in the tdsi_cfg_DB getter, so the cached config is returned
    /// unchanged.
    /// </summary>
    public uint tdsi_refreshTime = 0;
    private data.PBThirtyDaySignInCfgDB tdsi_cfg_db;
}
