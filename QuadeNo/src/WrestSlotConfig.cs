/*
 * Loads arena slot rows from the database on first use and answers slot lookups by ID and by the
 * hero's level. GetData fills two views in one pass. allItems is keyed by ID; type2Level2WrestSlot
 * is keyed by type, then by a Vector2 whose x is the minimum level and y the maximum. The level
 * lookups sort a type's ranges by minimum and pick the first range that holds HeroData's hero
 * level. They return that range's slots, its position or the range itself.
 */
using System;
using System.Collections.Generic;
using QuadeNo;
using Mono.Data.Sqlite;
using UnityEngine;

// 擂台模板
public class WrestSlotBase
{
	public uint Id;
	//类型（1单人竞技，2组队竞技）
	public uint type;
	//等级下限	
	public uint minLevel;
	//等级上限
	public uint maxLevel;
	//击杀玩家后，获得玩家战力的比值
	public uint rate;
	//宝石库ID
	public uint lootId;
	//档次 4 3 2
	public uint quality;
}

public class WrestSlotConfig : QuadeNoConfigBase
{
	/// <summary>
	/// ID to row. It is filled together with type2Level2WrestSlot, so either being empty means no
	/// load has happened yet.
	/// </summary>
	private Dictionary<uint, WrestSlotBase> allItems = new Dictionary<uint, WrestSlotBase>();
	private Dictionary<uint, Dictionary<Vector2, List<WrestSlotBase>>> type2Level2WrestSlot = new Dictionary<uint, Dictionary<Vector2, List<WrestSlotBase>>>();
	
	public WrestSlotConfig(string name) : base(name)
	{
		tableIndex = "ID";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		// 缓存太大了! 资源编辑器读的本地的txt数据 占资源大小的30%
		// 而且导出的客户端只会用数据库的数据, 这里就不加载那么多无用的数据了
		return true;
	}
	
	/// <summary>
	/// 获取某个类型的擂台中最低的等级限制
	/// </summary>
	public uint GetMinLevelToWrestSlot( uint type )
	{
		// uint.MaxValue is returned when the type has no rows. Example: ranges (1,30) and (31,60)
		// give 1.
		uint minLevel = uint.MaxValue;
		
		if( type2Level2WrestSlot.Count == 0 )
		{
			this.GetData();
		}
		
		if( !type2Level2WrestSlot.ContainsKey(type) )	// 获取的类型不对
		{
			return minLevel;
		}
		
		// 遍历所有等级的键 查找最小的等级限制
		foreach( Vector2 levelKey in type2Level2WrestSlot[type].Keys )
		{
			if( levelKey.x < minLevel )
			{
				minLevel = (uint)levelKey.x;
			}
		}
		
		return minLevel;
	}
	
	private void GetData()
	{
		SqliteDataReader mReader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0}", configName));
		if(null == mReader)
		{
			Debug.LogError( configName + " not found!" );
			return;
		}
		
		if(!mReader.HasRows)
		{
			Debug.LogError( configName + " not found!" );
			return;
		}
		
		try
		{
			while(mReader.Read())
			{
				InitColumnNameToIndexDict (mReader);
				WrestSlotBase data = new WrestSlotBase();
				data.Id = UInt32.Parse (mReader.GetString (columnNameToIndexDict["ID"]));
				data.type = UInt32.Parse(mReader.GetString(columnNameToIndexDict["类型"]));
				data.maxLevel = UInt32.Parse(mReader.GetString(columnNameToIndexDict["最大等级"]));
				data.minLevel = UInt32.Parse(mReader.GetString(columnNameToIndexDict["最小等级"]));
				data.rate = UInt32.Parse(mReader.GetString(columnNameToIndexDict["倍率"]));
				data.lootId = UInt32.Parse(mReader.GetString(columnNameToIndexDict["收益值"]));
				data.quality = UInt32.Parse(mReader.GetString(columnNameToIndexDict["档次"]));
				// A repeated ID makes Add throw; the catch below logs it, and rows after it are
				// not loaded.
				allItems.Add(data.Id, data);
				// 按等级分类
				if( !this.type2Level2WrestSlot.ContainsKey(data.type) )
				{
					this.type2Level2WrestSlot[data.type] = new Dictionary<Vector2, List<WrestSlotBase>>();
				}
				// Rows sharing a type and both level bounds share one list.
				Vector2 levelkey = new Vector2( (float)data.minLevel, (float)data.maxLevel ); // 利用Vector2来记录等级的上下限
				if( !this.type2Level2WrestSlot[data.type].ContainsKey( levelkey ) )
				{
					this.type2Level2WrestSlot[data.type][levelkey] = new List<WrestSlotBase>();
				}
				this.type2Level2WrestSlot[data.type][levelkey].Add(data);
			}
			mReader.Close();
		}
		catch (Exception exc)
		{
			Debug.LogError(configName + " not found! Exception: " + exc.ToString()); 
		}
	}
	
	/// <summary>
	/// Compares minimum levels only; List.Sort keeps no set order for ranges with equal minimums.
	/// </summary>
	private int SortLevel(Vector2 a, Vector2 b)
	{
		return (int)a.x - (int)b.x;
	}
	
	// 根据类型和等级范围获得所在擂台的信息
	public List<WrestSlotBase> GetSlotInfosByTypeAndLevelRange( uint type = 1 )
	{
		if( this.type2Level2WrestSlot.Count == 0 )
		{
			this.GetData();
		}
		
		if (!this.type2Level2WrestSlot.ContainsKey(type))
		{
			return null;
		}
		List<Vector2> levelList = new List<Vector2>(this.type2Level2WrestSlot[type].Keys);
		levelList.Sort(new Comparison<Vector2>(this.SortLevel));
		
		uint level = HeroData.Instance.HeroLevel;
		for (int i = 0; i < levelList.Count; ++i)
		{
			Vector2 key = levelList[i];
			// Bounds are inclusive. Example: hero level 35 with ranges (1,30) and (31,60) picks
			// (31,60).
			if (key.x <= level && key.y >= level)
			{
				return this.type2Level2WrestSlot[type][key];
			}
		}
		return null;
	}
	
	// 获取我的等级范围对应的竞技场索引
	public int GetMyLevelRangeIndex(uint type = 1)
	{
		if( this.type2Level2WrestSlot.Count == 0 )
		{
			this.GetData();
		}
		if (!this.type2Level2WrestSlot.ContainsKey(type))
		{
			return -1;
		}
		List<Vector2> levelList = new List<Vector2>(this.type2Level2WrestSlot[type].Keys);
		levelList.Sort(new Comparison<Vector2>(this.SortLevel));  
		
		uint level = HeroData.Instance.HeroLevel;
		for (int i = 0; i < levelList.Count; ++i)
		{
			Vector2 key = levelList[i];
			if (key.x <= level && key.y >= level)
			{
				// Index into the sorted ranges, so the example above gives 1; -1 when no range or
				// type matches.
				return i;
			}
		}
		return -1;
	}
	
	public Vector2 GetMyLevelRange(uint type = 1)
	{
		Vector2 levelRange = Vector2.zero;
		if( this.type2Level2WrestSlot.Count == 0)
		{
			this.GetData();
		}
		if (!this.type2Level2WrestSlot.ContainsKey(type))
		{
			return levelRange;
		}
		List<Vector2> levelList = new List<Vector2>(this.type2Level2WrestSlot[type].Keys);
		levelList.Sort(new Comparison<Vector2>(this.SortLevel));
		
		uint level = HeroData.Instance.HeroLevel;
		for (int i = 0; i < levelList.Count; ++i)
		{
			// levelRange keeps the last range checked. With no match, the range with the highest
			// minimum is returned, e.g. (31,60) for level 70; Vector2.zero comes back only when
			// the type is absent.
			levelRange = levelList[i];
			if (levelRange.x <= level && levelRange.y >= level)
			{
				return levelRange;
			}
		}
		return levelRange;
	}
	
	public WrestSlotBase GetWrestSlotById(uint id)
	{
		// Id 0 returns null before any load is triggered.
		if (id == 0)
		{
			return null;
		}
		
		if (allItems.Count == 0)
		{
			this.GetData();
		}
		
		if (!allItems.ContainsKey(id))
		{
			return null;
		}
		return allItems[id];
	}
	
	protected override void InitColumnNameToIndexDict (SqliteDataReader reader)
	{
		// Built once from the first reader; each name is looked up in its Base64-encoded form.
		if (columnNameToIndexDict == null) {
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
			columnNameToIndexDict.Add("最大等级", reader.GetOrdinal(Utility.Base64Encode("最大等级")));
			columnNameToIndexDict.Add("最小等级", reader.GetOrdinal(Utility.Base64Encode("最小等级")));
			columnNameToIndexDict.Add("倍率", reader.GetOrdinal(Utility.Base64Encode("倍率")));
			columnNameToIndexDict.Add("收益值", reader.GetOrdinal(Utility.Base64Encode("收益值")));
			columnNameToIndexDict.Add("档次", reader.GetOrdinal(Utility.Base64Encode("档次")));
		}
	}
}
