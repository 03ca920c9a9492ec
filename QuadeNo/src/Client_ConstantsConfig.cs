/*
 * Resolves numeric IDs to configured constant values, which are stored as strings and returned
 * raw, as floats or as JSON arrays. Values come from one of two places: a whole text table parsed
 * by LoadConfigFromText, or a single-row SQLite query for an ID not yet cached. Both paths fill
 * the same allItems cache, so later lookups of that ID skip the database. The float and array
 * getters go through GetConstantStringById, and its query path relies on InitColumnNameToIndexDict
 * to turn readable column names into the reader's ordinals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using QuadeNo;

public class Client_ConstantsConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by the boxed uint ID, with constansBase values. Lookups must pass a uint, because a
    /// boxed int with the same number does not equal a boxed uint key.
    /// </summary>
    private System.Collections.Hashtable allItems = new System.Collections.Hashtable();

    #region Enums

    // WARNING! This enum is generated automatically. (For C# Constants)
    public enum ContantsName : int
    {
		/// <summary>
		/// Each member is an ID stored in the "枚举" column, and callers cast it to uint for the
		/// getters. ConstNone (0) is answered by every getter without touching the cache or the
		/// database.
		/// </summary>
		ConstNone = 0, // 无
		RefiningCost = 1, // 侠客注灵经验消耗
		numericRefiningCost = 2, // 元神注灵经验消耗
		FosterCost = 3, // 武器培养材料数量
		WarriorCardStart = 4, // 侠客获得时起始等级
		AddMonsterKillNum = 5, // 王者之位成功次数加成
		SoulEffect = 6, // 元神觉醒消耗因子
		ClearAdventureCDCost = 7, // 清除行走江湖CD钻石价格
		StandardResolution = 8, // 标准分辨率
		BuildNameSize = 9, // 建筑物名称字体大小
		WarriorCardInstallSize = 10, // 侠客卡牌大小
		AttackedAniTime = 11, // 布阵中怪物或主角被击中时长
		AttackAniDelayTime = 12, // 布阵时原地行走动画终帧长度
		SynthesisBook4 = 13, // 武功合成书(4)ID
		SynthesisBook6 = 14, // 武功合成书(6)ID
		SynthesisBook8 = 15, // 武功合成书(8)ID
		WarriorCardWidth = 16, // 侠客头像宽
		WarriorCardHeight = 17, // 侠客头像高
		ScrollListGap = 18, // 滚动列表之间的间距
		HeroMoveSpeed = 19, // 大地图上主角X轴的移动速度
		WorldWavePrimiPosY = 20, // 大地图风浪左侧图位置Y轴初始值
		WorldWaveOverPosY = 21, // 大地图风浪左侧图位置Y轴结尾值
		ContinuousLoginRewardDay = 22, // 连续登陆周期
		MapCamSize = 23, // 地图摄像机视野宽度
		NoticeWaveTime = 24, // 通知风浪出现时间
		NextNoticeWaveTime = 25, // 通知风浪间隔
		FramentaryHelpMonsterId = 26, // 碎片化援助怪物id
		FramentaryInsertLevel = 27, // 插入碎片化副本关卡
		OtherPlayerMaxNum = 28, // 场景里出现其他玩家的最大数目
		Zillinaire_PVE_MinLevel = 29, // 日常活动私塾天资PVE最小关卡id
		RoleDevelopItem = 30, // 侠客培养道具（六脉经）
		FirstRechargeToVipLevel = 31, // vip等级升为这个级别，显示首冲图标
		OtherPlayerPrimiNum = 32, // 场景里出现其他玩家的初始数目
		WorldBossCrisisRate = 33, // 界面上世界邪恶变多少%转为紧急
		SortedItemTypeList = 34, // 物品排序优先级
		FB_HelpHand_MaxLv = 35, // 开启援助的最高玩家副本等级
		IsOpenVIP = 36, // 是否开启VIP
        WulinOpenDungeon = 37,//武林大会菜单开启条件
        LunJian_MaxScore = 38,//大乱战每日最多可获得宝石
		Fight_JumpOver = 100, // 跳过小怪的最大怪物数目
		WorldChat_LevelLimit = 101, // 世界聊天发送等级限制
		Audio_FightIdRange = 201, // 战斗中音效的ID范围
		Audio_FightPlayRate = 202, // 战斗中每次播放音效时的播放概率
		Audio_FightComposeSkillPlayRate = 203, // 战斗中合成奥义播放音效时的播放概率
		Audio_Fight_MusicDungeon = 204, // 战斗中副本背景音乐ID
		Audio_Fight_MusicPVP = 205, // 战斗中pvp背景音乐ID
		Audio_Fight_MusicWorldBoss = 206, // 战斗中世界boss背景音乐ID
		Audio_NPCPlayRate = 211, // NPC对话时音效播放概率
		Audio_ActivityPlayRate = 212, // 日常活动界面运功热血语音播放概率
		Audio_DiziPlayRate = 213, // 侠客对话时门人语音播放概率
		Audio_AdventurePaths = 214, // 行走江湖挂机播放语音的DropTable
		DungeonRespectRate = 215, //连续按下副本触发敬礼音效的概率
		NewMessage_KeepTime = 301, // 物品获得跑马灯等信息显示时间
		NewMessage_CheckCD = 302, // 信息显示检查信息队列CD
		FightLoot_LevelLimit = 401, // 战斗战利品领取等级限制
		Fight_AddSpeedOpen = 402, // 战斗加速功能
		Fight_3XSpeed = 403, // 三倍速功能
		Fight_Rob_Jump_Level = 404, // 夺宝挑战的过场动画开启等级
        HeroGreenUpBlueDungeonId = 500, // 绿色侠客开始升蓝色的副本ID
        HeroBlueUpPurpleDungeonId = 501, // 蓝色侠客开始升紫色的副本ID
        MysteriousStoreLowWarriorId = 600, // 神秘商店出现的低级侠客模板ID
        MysteriousStoreHighWarriorId = 601, // 神秘商店出现的高级侠客模板ID
        MysteriousStoreSuperWarriorId = 602, // 神秘商店出现的特殊侠客模板ID
        SlaverFreeListRefreshListCD = 701, // 客户端查看打折奴隶列表的刷新CD（秒）
        Bag_EquipBagLimitNum = 801, // 装备背包上限
        Bag_SkillBagLimitNum = 802, // 功法背包上限
        WorldBoss_AttckRole = 901, //世界boss攻击次数
        VoiceChat_SaveLimit = 1001, // 保存语音消息限制
        Version_ConfigDB = 1100, // 客户端与服务器数据库是否同步
        Version_LuaScript = 1101, // 客户端与服务器脚本是否同步
        Version_WorldChat = 1102, // 最新世界聊天版本后
        Version_PrivateChat = 1103, // 私聊离线聊天记录版本号
        Version_GuildChat = 1104, // 同门聊天记录版本号
        Version_SystemMessage = 1105, // 发送给离线玩家邮件信息
		ShareState=1200,//分享开放状态
    }

    #endregion
    /// <summary>
    /// Sets tableIndex to "枚举", the same key column the lookups below query and read.
    /// </summary>
    public Client_ConstantsConfig(string name) :
        base(name)
    {
        tableIndex = "枚举";
    }

    /// <summary>
    /// Parses the whole table with FxConfig and rebuilds the cache from its rows. A parse failure
    /// returns false before Clear, so the previous cache stays intact. A "枚举" cell that is not a
    /// uint makes uint.Parse throw, and a repeated ID makes Hashtable.Add throw; rows added before
    /// either exception stay cached.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        var fxConfig = new FxConfig();
        if (!fxConfig.LoadConfigFromText(text))
        {
            return false;
        }

        allItems.Clear();

        for (int i = 0; i < fxConfig.GetCount(); ++i)
        {
            var item = new constansBase();
            item.ID = uint.Parse(fxConfig.GetString(i, "枚举"));
            item.Value = fxConfig.GetString(i, "值");
            allItems.Add(item.ID, item);
        }

        return true;
    }

    /// <summary>
    /// An unknown ID and ConstNone both give 0. A value that is present but not numeric makes
    /// float.Parse throw, and the parse uses the invariant culture's decimal separator.
    /// </summary>
    public float GetConstantFloatValueById(uint id)
    {
        if (id == (int)ContantsName.ConstNone)
        {
            return 0.0f;
        }

        var value = GetConstantStringById(id);
        if (string.IsNullOrEmpty(value))
        {
            return 0.0f;
        }

        // Example: a stored "2.5" yields 2.5f whatever the device locale, while a stored "2,5"
        // throws.
        return float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Decodes the stored string with MiniJSON. ConstNone, and any value that does not decode to a
    /// JSON array, give null through the as-cast, so callers must null-check. Example: a stored
    /// "[1,2,3]" becomes a three-element ArrayList.
    /// </summary>
    public ArrayList GetConstantArrayById(uint id)
    {
        if (id == (int)ContantsName.ConstNone)
        {
            return null;
        }

        var value = GetConstantStringById(id);
        return MiniJSON.jsonDecode(value) as ArrayList;
    }

    /// <summary>
    /// Returns the cached value, and on a miss loads it with a query that matches the
    /// Base64-encoded "枚举" column against the quoted ID. A null reader, no matching row or any
    /// exception while reading logs an error and returns string.Empty without caching anything. The
    /// next call for the same ID therefore queries the database again.
    /// </summary>
    public string GetConstantStringById(uint id)
    {
        if (id == (int)ContantsName.ConstNone)
        {
            return string.Empty;
        }

        if (allItems.ContainsKey(id) == false)
        {
            var reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("枚举"), id));
            if (null == reader)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return string.Empty;
            }
            if (reader.HasRows == false)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return string.Empty;
            }

            try
            {
                if (reader.Read())
                {
                    // Builds the name-to-ordinal map on the first row this config reads, and later
                    // queries reuse it. This holds only while every query returns the same column
                    // layout, which SELECT * on one table gives.
                    InitColumnNameToIndexDict(reader);

                    var item = new constansBase();
                    item.ID = uint.Parse(reader.GetString(columnNameToIndexDict["枚举"]));
                    item.Value = reader.GetString(columnNameToIndexDict["值"]);
                    allItems.Add(item.ID, item);

                }
                reader.Close();
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return string.Empty;
            }
        }

        constansBase constansBase = allItems[id] as constansBase;
        return constansBase.Value;
    }

    

    /// <summary>
    /// Fills columnNameToIndexDict once, mapping "枚举" and "值" to the reader ordinals of their
    /// Base64-encoded column names. The null check makes later calls no-ops.
    /// </summary>
    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("枚举", reader.GetOrdinal(Utility.Base64Encode("枚举")));
            columnNameToIndexDict.Add("值", reader.GetOrdinal(Utility.Base64Encode("值")));
        }
        
    }
}
