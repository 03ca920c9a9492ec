/*
 * Holds world boss schedule rows and answers which one is live at the current server time. Rows
 * come either from text through FxConfig, or from the database when allItems is still null. The
 * database path shifts each hour by the local zone value. Once allItems is set, the list getter
 * returns it without touching the database. The time lookups compare the current second of the day
 * against each row's start and duration, walking rows in load order. The ID lookup searches the
 * loaded list first and queries a single row on a miss.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using QuadeNo;
using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// One schedule row. The lookups add m_lastTime directly to seconds of the day, so it acts as a
/// count of seconds there.
/// </summary>
public class WorldBossTemplate
{
	//事件ID
	public uint ID;
	//时间点 时（小时）
	public uint m_hour;
	// 时间点 分
	public uint m_minute;
	// 间隔时长(分钟)
	public uint m_intervalTime;
	//持续时间
	public uint m_lastTime;
	//boss的uid
	public List<uint> bossId;
	//刷新坐标
	public Vector2 position;
	//奖励掉落
	public List<uint> rewardId;
	//最后一击掉落
	public uint lastRewardId;
	//参与掉落
	public uint ordinaryRewardId;
	//攻击冷却
	public uint m_CD;
	//限制等级
	public uint m_limit;
	//区域地图ID
	public uint m_mapId;
}

public class WorldBossConfig : QuadeNoConfigBase
{
	/// <summary>
	/// Stays null until a load; null is what makes GetWorldBossTimeList query the database.
	/// </summary>
	private List<WorldBossTemplate> allItems;
	public WorldBossConfig(string name) : base(name)
	{
		tableIndex = "ID";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		// FxConfig parses the text; a parse failure returns false and leaves allItems untouched.
		FxConfig config = new FxConfig( );
		if(!config.LoadConfigFromText(text))
		{
			return false;
		}
		// Starts a fresh list, replacing any rows from an earlier load.
		allItems = new List<WorldBossTemplate>( );
		for (int i = 0; i<config.GetCount();i++) {
			WorldBossTemplate item = new WorldBossTemplate();
			item.ID = UInt32.Parse (config.GetString(i, "ID"));
			
			// The hour is kept as given here, without the zone shift that the database path
			// applies.
			item.m_hour = UInt32.Parse(config.GetString(i, "时"));
			item.m_minute = UInt32.Parse(config.GetString(i, "分"));
			item.m_intervalTime = UInt32.Parse(config.GetString(i, "间隔时长"));
			item.m_lastTime = UInt32.Parse(config.GetString(i, "持续时长"));
			// Coordinates come as a JSON array of at least two numbers, parsed here as integers.
			ArrayList ps = MiniJSON.jsonDecode(config.GetString(i, "坐标")) as ArrayList;
			item.position = new Vector2(int.Parse(ps[0].ToString()), int.Parse(ps[1].ToString()));
			item.m_CD = UInt32.Parse(config .GetString(i, "攻击冷却"));
			item.m_limit = UInt32.Parse(config .GetString(i, "等级限制"));
			item.m_mapId = UInt32.Parse(config.GetString(i, "区域地图ID"));
			item.lastRewardId = UInt32.Parse(config.GetString(i, "最后一击掉落"));
			item.ordinaryRewardId = UInt32.Parse(config.GetString(i, "参与掉落"));
			// Reward and monster IDs are JSON arrays turned into uint lists that keep their order.
			ArrayList rs = MiniJSON.jsonDecode(config.GetString(i, "奖励掉落")) as ArrayList;
			List<uint> t = new List<uint>();
			for (int j=0; j<rs.Count; j++)
			{
				t.Add(uint.Parse(rs[j].ToString()));
			}
			item.rewardId = t;
			ArrayList ss = MiniJSON.jsonDecode(config.GetString(i, "怪物ID")) as ArrayList;
			List<uint> lis = new List<uint>();
			for (int j=0; j<ss.Count; j++)
			{
				lis.Add(uint.Parse(ss[j].ToString()));
			}
			item.bossId = lis;
			allItems.Add(item);
		}
		return true;
	}
	
	// 将查找的最近周赛时间移动一格
	public WorldBossTemplate GetNextWrestSlotTime(bool hasGet)
	{
		List<WorldBossTemplate> items = GetWorldBossTimeList ();
		if (items == null)
		{
			return null;
		}
		
		// Seconds of the day from the server time. Example: 13:05:20 gives 47120.
		uint curTime = LocalServerTimeManager.Instance.GetNowTime ();
		//这里不要使用  UtilTools.ConvertIntToDateTime 函数,本地太慢了,1.2ms左右
		DateTime d = LocalServerTimeManager.ConvertIntDateTime(curTime);
		uint currentSecond = (uint)(d.Hour * 3600 + d.Minute * 60 + d.Second);
		// Stays 0 when no row holds the current time, so the first row is the fallback.
		int index = 0;

		for(int i = 0; i < items.Count; ++i)
		{
			WorldBossTemplate data = items[i];
			// Start in seconds of the day. Example: 20:30 gives 73800; with m_lastTime 1800 the
			// row holds 73800 through 75600 inclusive.
			uint time = data.m_hour * 3600 + data.m_minute * 60;
			// An event running past midnight also holds the time after midnight up to its end.
			if ((currentSecond >= time && currentSecond <= time + data.m_lastTime) || currentSecond + 86400 <= time + data.m_lastTime)
			{
				index = i;
				break;
			}
		}
		
		// hasGet moves to the next row, wrapping from the last to the first. With three rows,
		// index 2 becomes 0.
		if(hasGet)
		{
			if(index < items.Count - 1)
			{
				++index;
			}
			else
			{
				index = 0;
			}
		}
		return items[index];
	}
	
	// 根据时间取得对应的世界boss数据
	public WorldBossTemplate GetWorldBossTime()
	{
		List<WorldBossTemplate> items = GetWorldBossTimeList ();
		if (items == null)
		{
			return null;
		}
		
		uint curTime = LocalServerTimeManager.Instance.GetNowTime ();
		DateTime d = LocalServerTimeManager.ConvertIntDateTime(curTime);
		uint currentSecond = (uint)(d.Hour * 3600 + d.Minute * 60 + d.Second);
		
		foreach(WorldBossTemplate item in items)
		{
			uint beginImeSecond = 0;  //开始时间(秒
			uint endTimeSecond = 0;  //结束时间(秒
			beginImeSecond = item.m_hour * 3600 + item.m_minute * 60;
			// Example: a 23:30 start is 84600. With m_lastTime 3600 the sum 88200 passes 86400, so
			// the end becomes 1800 on the next day.
			if(beginImeSecond + item.m_lastTime > 86400)
			{
				endTimeSecond = beginImeSecond + item.m_lastTime - 86400;
			}
			else
			{
				endTimeSecond = beginImeSecond + item.m_lastTime;
			}
			if (endTimeSecond < beginImeSecond)
			{
				// A wrapped window holds times after the start or before the end. With the example
				// above, both 23:50 (85800) and 00:10 (600) match.
				if (currentSecond < endTimeSecond || currentSecond > beginImeSecond) {
					return item;
				}
			}
			// A window inside one day includes both its bounds.
			if (currentSecond >= beginImeSecond && currentSecond <= endTimeSecond)
			{
				return item;
			}
		}
		// Null when no row's window holds the current second.
		return null;
	}
	
	// 获得世界boss排序好的数据
	public List<WorldBossTemplate> GetWorldBossTimeList()
	{
		if (allItems == null)
		{
			// 获取世界boss配置数据
			SqliteDataReader mReader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0}", configName));
			// The table is read only while allItems is null; later calls return the cached list.
			if(null == mReader)
			{
				Debug.LogError( configName + " not found!" );
				return null;
			}
			
			if(!mReader.HasRows)
			{
				Debug.LogError( configName + " not found!" );
				return null;
			}
			try
			{
				// The list is created before parsing. If a row fails, the method returns null, but
				// the rows already added remain, and the next call sees a non-null allItems and
				// returns them.
				allItems = new List<WorldBossTemplate>();
				while(mReader.Read())
				{
					InitColumnNameToIndexDict (mReader);
					WorldBossTemplate data = new WorldBossTemplate();
					data.ID = UInt32.Parse (mReader.GetString (columnNameToIndexDict["ID"]));
					int hourId = Int32.Parse(mReader.GetString(columnNameToIndexDict["时"]));
					// Shifts the stored hour by the zone value and wraps it into 0 to 23. Example:
					// hour 2 with zone value 8 gives ((-6 % 24) + 24) % 24 = 18.
					data.m_hour = (uint)(((hourId - LocalServerTimeManager.Instance.GetZoneValue())%24 + 24)%24);
					data.m_minute = UInt32.Parse(mReader.GetString(columnNameToIndexDict["分"]));
					data.m_lastTime = UInt32.Parse(mReader.GetString(columnNameToIndexDict["持续时长"]));
					data.m_intervalTime = UInt32.Parse(mReader.GetString(columnNameToIndexDict["间隔时长"]));
					ArrayList ps = MiniJSON.jsonDecode(mReader.GetString(columnNameToIndexDict["坐标"])) as ArrayList;
					// This path parses coordinates as floats.
					data.position = new Vector2(float.Parse(ps[0].ToString()), float.Parse(ps[1].ToString()));
					data.m_CD = UInt32.Parse(mReader.GetString(columnNameToIndexDict["攻击冷却"]));
					data.m_limit = UInt32.Parse(mReader.GetString(columnNameToIndexDict["等级限制"]));
					data.m_mapId = UInt32.Parse(mReader.GetString(columnNameToIndexDict["区域地图ID"]));
					data.lastRewardId = UInt32.Parse(mReader.GetString(columnNameToIndexDict["最后一击掉落"]));
					data.ordinaryRewardId = UInt32.Parse(mReader.GetString(columnNameToIndexDict["参与掉落"]));
					ArrayList rs = MiniJSON.jsonDecode(mReader.GetString(columnNameToIndexDict["奖励掉落"])) as ArrayList;
					List<uint> t = new List<uint>();
					for (int j=0; j<rs.Count; j++)
					{
						t.Add(uint.Parse(rs[j].ToString()));
					}
					data.rewardId = t;
					ArrayList ss = MiniJSON.jsonDecode(mReader.GetString(columnNameToIndexDict["怪物ID"])) as ArrayList;
					List<uint> lis = new List<uint>();
					for (int j=0; j<ss.Count; j++)
					{
						lis.Add(uint.Parse(ss[j].ToString()));
					}
					data.bossId = lis;
					allItems.Add(data);
				}
				mReader.Close();
			}
			catch (Exception exc)
			{
				Debug.LogError( configName + " not found!. Exception: " + exc.ToString() ); 
				return null;
			}
		}
		return allItems;
	}
	
	/// <summary>
	/// Orders rows by hour and then by minute; a positive result places a after b.
	/// </summary>
	private int SortByTime(WorldBossTemplate a, WorldBossTemplate b)
	{
		if (a.m_hour > b.m_hour)
		{
			return 1;
		}
		else if (a.m_hour == b.m_hour)
		{
			return (int)(a.m_minute - b.m_minute);
		}
		return -1;
	}
	
	/// <summary>
	/// 通过配置表ID获取时间数据 
	/// </summary>
	/// <param name="id">配置表ID</param>
	public WorldBossTemplate GetWorldBossTimeById(uint id)
	{
		// 首先从已经加载的数据中进行查找
		GetWorldBossTimeList();
		// Linear scan over the cached list in load order; the first row with a matching ID is
		// returned.
		foreach (WorldBossTemplate data in allItems)
		{
			if (data.ID == id)
			{
				return data;
			}
		}
		
		// On a miss, queries rows whose ID column, named by its Base64 form, equals id.
		SqliteDataReader mReader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), id));
		if(null == mReader)
		{
			Debug.LogError(configName + " not found! ID: " + id);
			return null;
		}
		
		if(!mReader.HasRows)
		{
			Debug.LogError(configName + " not found! ID: " + id);
			return null;
		}
		
		try
		{
			while(mReader.Read())
			{
				InitColumnNameToIndexDict (mReader);
				// Only the first row is built and returned, with the same zone shift as the list
				// load. It is not added to allItems, so a later call for this ID queries again.
				WorldBossTemplate data = new WorldBossTemplate();
				data.ID = UInt32.Parse (mReader.GetString (columnNameToIndexDict["ID"]));
				int hourId = Int32.Parse(mReader.GetString(columnNameToIndexDict["时"]));
				data.m_hour = (uint)(((hourId - LocalServerTimeManager.Instance.GetZoneValue())%24 + 24)%24);
				
				data.m_minute = UInt32.Parse(mReader.GetString(columnNameToIndexDict["分"]));
				data.m_intervalTime = UInt32.Parse(mReader.GetString(columnNameToIndexDict["间隔时长"]));
				data.m_lastTime = UInt32.Parse(mReader.GetString(columnNameToIndexDict["持续时长"]));
				ArrayList ps = MiniJSON.jsonDecode(mReader.GetString(columnNameToIndexDict["坐标"])) as ArrayList;
				data.position = new Vector2(float.Parse(ps[0].ToString()), float.Parse(ps[1].ToString()));
				data.m_CD = UInt32.Parse(mReader.GetString(columnNameToIndexDict["攻击冷却"]));
				data.m_limit = UInt32.Parse(mReader.GetString(columnNameToIndexDict["等级限制"]));
				data.m_mapId = UInt32.Parse(mReader.GetString(columnNameToIndexDict["区域地图ID"]));
				data.lastRewardId = UInt32.Parse(mReader.GetString(columnNameToIndexDict["最后一击掉落"]));
				data.ordinaryRewardId = UInt32.Parse(mReader.GetString(columnNameToIndexDict["参与掉落"]));
				ArrayList rs = MiniJSON.jsonDecode(mReader.GetString(columnNameToIndexDict["奖励掉落"])) as ArrayList;
				List<uint> t = new List<uint>();
				for (int j=0; j<rs.Count; j++)
				{
					t.Add(uint.Parse(rs[j].ToString()));
				}
				data.rewardId = t;
				ArrayList ss = MiniJSON.jsonDecode(mReader.GetString(columnNameToIndexDict["怪物ID"])) as ArrayList;
				List<uint> lis = new List<uint>();
				for (int j=0; j<ss.Count; j++)
				{
					lis.Add(uint.Parse(ss[j].ToString()));
				}
				data.bossId = lis;
				return data;
			}
			mReader.Close();
		}
		catch (Exception exc)
		{
			Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + exc.ToString()); 
			return null;
		}
		return null;
	}
	
	protected override void InitColumnNameToIndexDict (SqliteDataReader reader)
	{
		// Built once from the first reader and shared by both database paths.
		if (columnNameToIndexDict == null) {
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
			columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
			columnNameToIndexDict.Add("持续时长", reader.GetOrdinal(Utility.Base64Encode("持续时长")));
			columnNameToIndexDict.Add("间隔时长", reader.GetOrdinal(Utility.Base64Encode("间隔时长")));
			columnNameToIndexDict.Add("怪物ID", reader.GetOrdinal(Utility.Base64Encode("怪物ID")));
			columnNameToIndexDict.Add("坐标", reader.GetOrdinal(Utility.Base64Encode("坐标")));
			columnNameToIndexDict.Add("攻击冷却", reader.GetOrdinal(Utility.Base64Encode("攻击冷却")));
			columnNameToIndexDict.Add("等级限制", reader.GetOrdinal(Utility.Base64Encode("等级限制")));
			columnNameToIndexDict.Add("区域地图ID", reader.GetOrdinal(Utility.Base64Encode("区域地图ID")));
			columnNameToIndexDict.Add("最后一击掉落", reader.GetOrdinal(Utility.Base64Encode("最后一击掉落")));
			columnNameToIndexDict.Add("参与掉落", reader.GetOrdinal(Utility.Base64Encode("参与掉落")));
			columnNameToIndexDict.Add("奖励掉落", reader.GetOrdinal(Utility.Base64Encode("奖励掉落")));
		}
	}
}
