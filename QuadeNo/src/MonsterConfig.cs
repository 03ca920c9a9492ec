/*
 * Holds monster lineups and loads them from the SQLite table on demand. LoadConfigFromText ignores
 * its text, so every MonsterBase comes from GetMonsterById. That method queries one row by its
 * encoded ID column, reads cells through the column-ordinal map built on the first query, and
 * caches the result. Each row has seven numbered fighter slots and five numbered element slots.
 * Slots with warrior id 0 are left out, the rest are keyed by position, and the leader is the
 * stored card at the leader position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// 成员信息
/// </summary>
public class CardWithLevel
{
	/// <summary>
	/// A value of 0 marks an empty slot, and GetMonsterById never stores such a card.
	/// </summary>
	public uint             warriorItemId;
	public uint			    pos;
	public uint			    level;
}
    
/// <summary>
/// 怪物对象
/// </summary>
public class MonsterBase
{
	public uint       Id;

	public uint       formationId;
	
	public uint		  formationLevel;
	
	public uint			   leaderPos;
	
	/// <summary>
	/// Stays null when no stored card sits at leaderPos.
	/// </summary>
	public CardWithLevel		   leaderInfo;

	/// <summary>
	/// Fighter and element cards are keyed by position, so two slots with the same position leave
	/// only the later one.
	/// </summary>
	public Dictionary<uint, CardWithLevel> _fighterCards = new Dictionary<uint, CardWithLevel>();
	public Dictionary<uint, CardWithLevel> _elementCards = new Dictionary<uint, CardWithLevel>();

	public string name = string.Empty;
}
	
///<summary>
///怪物配置表加载类
///</summary>
public class MonsterConfig :  QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// These counts set how many numbered column groups are read: suffixes 1 to 7 for fighters and
	/// 1 to 5 for element slots.
	/// </summary>
	const int MAX_FIGHT_WARRIOR_NUM = 7;
	const int MAX_ELEMENT_WARRIOR_NUM = 5;

	public MonsterConfig(string name): base(name)
	{
		tableIndex = "ID";
	}
	
	//缓存数据字典，保证每个怪物数据只产生一次
	private Dictionary<uint, MonsterBase> allItems = new Dictionary<uint, MonsterBase>();
	
	/// <summary>
	/// Succeeds without reading the text; monsters are loaded only one at a time from the database.
	/// </summary>
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}

	public MonsterBase GetMonsterById(uint monsterId)
	{
		if(0 == monsterId)
		{
			return null;
		}
		if(!allItems.ContainsKey(monsterId))
		{
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), monsterId));
            if (null == reader)
            {
				Debug.LogError(configName + " not found! ID: " + monsterId);
                return null;
            }
            if (!reader.HasRows)
            {
				Debug.LogError(configName + " not found! ID: " + monsterId);
                reader.Close();
                return null;
            }
			try{
	            if (reader.Read())
	            {
					InitColumnNameToIndexDict(reader);
					MonsterBase c = new MonsterBase();
					c.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					c.formationId = uint.Parse(reader.GetString(columnNameToIndexDict["阵法ID"]));
					c.formationLevel = uint.Parse(reader.GetString(columnNameToIndexDict["阵法等级"]));
			
					// For iNum = 2 the row supplies 上阵侠客位置2 and 上阵侠客2. It also supplies 上阵侠客等级2
					// when the warrior id is nonzero, so an empty slot's level cell is never
					// parsed.
					for(int iNum=1;iNum<=MAX_FIGHT_WARRIOR_NUM;iNum++)
					{
						uint pos = uint.Parse(reader.GetString(columnNameToIndexDict["上阵侠客位置" + iNum]));
						CardWithLevel cardLevel = new CardWithLevel();
						cardLevel.warriorItemId = uint.Parse(reader.GetString(columnNameToIndexDict["上阵侠客" + iNum]));
						if (cardLevel.warriorItemId != 0){
							cardLevel.pos = pos;
							cardLevel.level = uint.Parse(reader.GetString(columnNameToIndexDict["上阵侠客等级" + iNum]));
							c._fighterCards[pos] = cardLevel;
						}
					}
			
					for(int iNum=1;iNum<=MAX_ELEMENT_WARRIOR_NUM;iNum++)
					{
						uint pos = uint.Parse(reader.GetString(columnNameToIndexDict["五行侠客位置"+iNum]));
						CardWithLevel cardLevel = new CardWithLevel();
						cardLevel.warriorItemId = uint.Parse(reader.GetString(columnNameToIndexDict["五行侠客"+iNum]));
				
						if (cardLevel.warriorItemId != 0)
						{
							cardLevel.pos = pos;
							cardLevel.level = uint.Parse(reader.GetString(columnNameToIndexDict["五行侠客等级"+iNum]));
							c._elementCards[pos] = cardLevel;
						}
					}
					c.leaderPos = uint.Parse(reader.GetString(columnNameToIndexDict["主角位置"]));

					CardWithLevel leader = null;
					// When both dictionaries hold a card at the leader position, the element card
					// wins because it is checked second. With neither, leaderInfo stays null.
					if( c._fighterCards.ContainsKey(c.leaderPos) )
						leader = c._fighterCards[c.leaderPos];
					if( c._elementCards.ContainsKey(c.leaderPos) )
						leader = c._elementCards[c.leaderPos];
					
					c.leaderInfo = leader;
					
					// The monster is cached under the requested id, so the return below finds it
					// whatever ID the row holds.
					allItems[monsterId] = c;
				}
				reader.Close();
			}catch(Exception e){
			    Debug.LogError(configName + " not found! ID: " + monsterId + ". Exception: " + e.ToString());
			    return null;
			}
		}
		return allItems[monsterId];
	}
	
	/// <summary>
	/// Builds 40 entries once: three header columns, three per fighter slot (21), three per element
	/// slot (15) and the leader position column.
	/// </summary>
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if(null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("阵法ID", reader.GetOrdinal(Utility.Base64Encode("阵法ID")));
			columnNameToIndexDict.Add("阵法等级", reader.GetOrdinal(Utility.Base64Encode("阵法等级")));
			for(int iNum=1;iNum<=MAX_FIGHT_WARRIOR_NUM;iNum++)
			{
				columnNameToIndexDict.Add("上阵侠客位置" + iNum, reader.GetOrdinal(Utility.Base64Encode("上阵侠客位置" + iNum)));
				columnNameToIndexDict.Add("上阵侠客等级" + iNum, reader.GetOrdinal(Utility.Base64Encode("上阵侠客等级" + iNum)));
				columnNameToIndexDict.Add("上阵侠客" + iNum, reader.GetOrdinal(Utility.Base64Encode("上阵侠客" + iNum)));
			}
			for(int iNum=1;iNum<=MAX_ELEMENT_WARRIOR_NUM;iNum++)
			{
				columnNameToIndexDict.Add("五行侠客位置" + iNum, reader.GetOrdinal(Utility.Base64Encode("五行侠客位置" + iNum)));
				columnNameToIndexDict.Add("五行侠客等级" + iNum, reader.GetOrdinal(Utility.Base64Encode("五行侠客等级" + iNum)));
				columnNameToIndexDict.Add("五行侠客" + iNum, reader.GetOrdinal(Utility.Base64Encode("五行侠客" + iNum)));
			}
			columnNameToIndexDict.Add("主角位置", reader.GetOrdinal(Utility.Base64Encode("主角位置")));
		}
	}
}
