/*
 * Serves star-upgrade costs from the database table named by configName. The text loader keeps
 * nothing, so the table is read lazily on the first lookup. Each row gives one level and yields
 * three templates, for qualities 4, 3 and 2, each with its own soul, pill and coin columns. The
 * same row also gives one leader cost, stored separately by level. Both lookups reload when their
 * dictionary is empty, so an empty table is queried again on every call.
 */
using System;
using QuadeNo;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using UnityEngine;

public class WarriorUpgradeStarConfig : QuadeNoConfigBase
{
	/// <summary>
	/// Level, then quality, to template. A level's inner dictionary is replaced each time a row
	/// with that level is read, so the last such row wins.
	/// </summary>
	Dictionary<uint, Dictionary<uint, WarriorUpgradeStarTemplate>> allItems = new Dictionary<uint, Dictionary<uint, WarriorUpgradeStarTemplate>> ();
	/// <summary>
	/// Level to the single leader cost read from the same row as the templates.
	/// </summary>
	Dictionary<uint, uint> leaderConsum = new Dictionary<uint, uint> ();
	
	public WarriorUpgradeStarConfig(string name) : base(name)
	{
		tableIndex = "等级";
	}
	
	public override bool LoadConfigFromText(string text)
	{
		// 缓存太大了! 资源编辑器读的本地的txt数据 占资源大小的30%
		// 而且导出的客户端只会用数据库的数据, 这里就不加载那么多无用的数据了
		return true;
	}
	
	//获取全部数据
	private void GetAllData()
	{
		SqliteDataReader mReader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0}", configName));
		if(null == mReader)
		{
			Debug.LogError("Config not Find! ConfigName: " + configName);
			return ;
		}
		if (!mReader.HasRows) {
			return;
		}
		try {
			while (mReader.Read ()) {
				// Runs on every row but fills the column map only on the first; after that it
				// returns at once because the map already exists.
				InitColumnNameToIndexDict (mReader);
				
				uint level = UInt32.Parse(mReader.GetString (columnNameToIndexDict["等级"]));
				allItems[level] = new Dictionary<uint,WarriorUpgradeStarTemplate>();
				WarriorUpgradeStarTemplate item = new WarriorUpgradeStarTemplate ();
				item.level = level;
				// Quality values 4, 3 and 2 pair with the three column groups read below, in that
				// order.
				item.quality = 4;
				item.upDanConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["甲级升星丹数目"]));
				item.soulConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["甲级魂魄数目"]));
				item.coinConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["甲级银两"]));
				allItems[level][item.quality] = item;
				
				item = new WarriorUpgradeStarTemplate();
				item.level = level;
				item.quality = 3;
				item.soulConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["乙级魂魄数目"]));
				item.upDanConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["乙级升星丹数目"]));
				item.coinConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["乙级银两"]));
				
				allItems[level][item.quality] = item;
				
				item = new WarriorUpgradeStarTemplate();
				item.level = level;
				item.quality = 2;
				item.soulConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["丙级魂魄数目"]));
				item.upDanConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["丙级升星丹数目"]));
				item.coinConsum = UInt32.Parse(mReader.GetString (columnNameToIndexDict["丙级银两"]));
				allItems[level][item.quality] = item;
				
				uint w = UInt32.Parse(mReader.GetString (columnNameToIndexDict["主角升星消耗"]));
				leaderConsum[level] = w;
			}
			mReader.Close ();
		} catch ( System.Exception e ) {
			Debug.LogError( e.ToString() );		// 输出异常
		}
	}
	
	
	//通过品质和星级读取属性
	public WarriorUpgradeStarTemplate GetWarriorUpgradeStarConsumByStarAndQualily (uint quality,uint star)
	{
		// The star argument is the outer level key. Example: quality 3, star 5 returns
		// allItems[5][3], built from the second column group of the row whose level is 5.
		if (allItems.Count == 0) {
			GetAllData();
		}
		if (allItems.Count == 0) {
			return null;
		}
		
		if (allItems.ContainsKey(star) && allItems[star].ContainsKey(quality)) {
			return allItems[star][quality];
		} else {
			return null;
		}
	}
	
	public uint GetLeaderWarriorUpgradeStarConsumtionIdByLevel(uint level)
	{
		if (leaderConsum.Count == 0)
		{
			GetAllData();
		}
		// 0 stands both for an empty table and for an unknown level, the same as a stored 0.
		if (leaderConsum.Count == 0 || !leaderConsum.ContainsKey(level))
		{
			return 0;
		}
		return leaderConsum[level];
	}
	
	protected override void InitColumnNameToIndexDict (SqliteDataReader reader)
	{
		// The map is built once from the first reader and reused. Each name is looked up by its
		// Base64-encoded form, the form under which the table holds its columns.
		if (columnNameToIndexDict == null) {
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
			columnNameToIndexDict.Add("甲级魂魄数目", reader.GetOrdinal(Utility.Base64Encode("甲级魂魄数目")));
			columnNameToIndexDict.Add("甲级升星丹数目", reader.GetOrdinal(Utility.Base64Encode("甲级升星丹数目")));
			columnNameToIndexDict.Add("甲级银两", reader.GetOrdinal(Utility.Base64Encode("甲级银两")));
			columnNameToIndexDict.Add("乙级魂魄数目", reader.GetOrdinal(Utility.Base64Encode("乙级魂魄数目")));
			columnNameToIndexDict.Add("乙级升星丹数目", reader.GetOrdinal(Utility.Base64Encode("乙级升星丹数目")));
			columnNameToIndexDict.Add("乙级银两", reader.GetOrdinal(Utility.Base64Encode("乙级银两")));
			columnNameToIndexDict.Add("丙级魂魄数目", reader.GetOrdinal(Utility.Base64Encode("丙级魂魄数目")));
			columnNameToIndexDict.Add("丙级升星丹数目", reader.GetOrdinal(Utility.Base64Encode("丙级升星丹数目")));
			columnNameToIndexDict.Add("丙级银两", reader.GetOrdinal(Utility.Base64Encode("丙级银两")));
			columnNameToIndexDict.Add("主角升星消耗", reader.GetOrdinal(Utility.Base64Encode("主角升星消耗")));
		}
	}
}
