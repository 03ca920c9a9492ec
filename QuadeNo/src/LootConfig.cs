/*
 * Reads loot rows from the shared SQLite database one ID at a time into LootBase objects cached by
 * LootConfig, then turns them into display text or protocol reward messages. GetLootById queries
 * the row, maps column names to ordinals once through InitColumnNameToIndexDict, and fills a
 * LootBase from fixed parameter columns, fixed item columns, JSON item pools and a JSON parameter
 * pool. GetLootStrById and LootBase.GetLootStr format the summed amounts, while GetRewardFromLoot
 * copies every listed entry into a PBLootReward without applying any rate. Item details come from
 * ConfigInstance.GetItem, and ids it returns null for are skipped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using QuadeNo;
using System;
using data;
using Mono.Data.Sqlite;

/// <summary>
/// One entry of a TC pool as parsed in GetLootById: item id, the rate value from JSON position 1
/// and the count from position 2.
/// </summary>
public class TC
{
		public uint m_ItemId;
		public uint m_Percentage;
		public uint m_Num;
		
}

/// <summary>
/// One fixed item slot of a loot row; num comes from the slot's 掉落道具{i}最小值 column.
/// </summary>
public class LootItem
{
		public uint itemId;
		public uint num;
		public uint lootRate;
}

/// <summary>
/// Built from fixed parameter slots and from the parameter pool; in the pool, num and lootRate come
/// from JSON positions 1 and 2.
/// </summary>
public class LootParam
{
		public uint ParamId;
		public uint num;
		public uint lootRate;
}


public class LootBase
{
		public uint id;
		public bool hasRandomItem;
		/// <summary>
		/// AllItemIDs keeps item ids in first-seen order, fixed slots before pool entries, without
		/// duplicates; allItems maps each id to the summed count shown in the loot text.
		/// </summary>
		public List<uint> AllItemIDs = new List<uint>();
		public Dictionary<uint, uint> allItems = new Dictionary<uint, uint>();
		/// <summary>
		/// allPrograms maps a parameter award type to its summed base value; types that come only
		/// from the parameter pool hold 0 and are therefore left out of the text.
		/// </summary>
		public Dictionary<uint, uint> allPrograms = new Dictionary<uint, uint>();
		public List<TC> m_ListTC1 = new List<TC>();
		public List<LootItem> allLootItemWithRate = new List<LootItem>();
		public List<LootParam> allLootParamWithRate = new List<LootParam>();

		/// <summary>
		/// Example: with intervalStr ", " and entries A X5 and B X2, the loops build "AX5, BX2, "
		/// and the final Substring cuts the last separator, giving "AX5, BX2". Parameters come
		/// first, zero amounts and the experience type are skipped, and items of type 31 get an
		/// extra localized label before the count.
		/// </summary>
		public string GetLootStr (string intervalStr)
		{
				string str = string.Empty;
				foreach (uint Id in allPrograms.Keys) {
						if (allPrograms [Id] != 0 && Id != (uint)EParamAwardType.PAT_Exp) {
								str += LanguageManager.Instance.GetTextById (((data.EParamAwardType)Id).ToString ()) + "X" + allPrograms [Id] + intervalStr;
						}
				}
				foreach (uint itemId in allItems.Keys) {
						ItemBase item = ConfigInstance.Instance ().GetItem (itemId);
            if (item == null)
                continue;
						
						if (allItems [itemId] != 0) {
	                    if (item.ItemType == 31) {
								str += Utility.GetStringFromUnicode (item.m_ItemName) + LanguageManager.Instance.GetTextById ("bag.warrior.soul") + "X" + allItems [itemId] + intervalStr;
						} else {
								str += Utility.GetStringFromUnicode (item.m_ItemName) + "X" + allItems [itemId] + intervalStr;
						}	
				}	
	  }
		if (str.Length >= intervalStr.Length)
				str = str.Substring (0, str.Length - intervalStr.Length);
				return str;
		}

    /// <summary>
    /// 获取第一个物品ID
    /// </summary>
    public uint GetFirstItemID()
    {
        if (AllItemIDs.Count > 0)
            return AllItemIDs[0];

        // 0 means no item, because GetLootById records only nonzero item ids.
        return 0;
    }
}

public class LootConfig : QuadeNoConfigBase
{
		private Dictionary<uint , LootBase> allItems = new Dictionary<uint , LootBase> ();

		public LootConfig (string name) : base(name)
		{
				tableIndex = "ID";
		}
	
		public override bool LoadConfigFromText (string text)
		{
				return true;
		}
		/// <summary>
		/// Same format as LootBase.GetLootStr except that no item type gets the extra label; id 0
		/// and an id with no row both give an empty string.
		/// </summary>
		public string GetLootStrById (uint id , string intervalStr)
		{
				if (id == 0) {
						return string.Empty;
				}
				string str = string.Empty;
				LootBase loot = GetLootById (id);
				if (loot == null) {
						return str;
				}
				foreach (uint Id in loot.allPrograms.Keys) {
						if (loot.allPrograms [Id] != 0 && Id != (uint)EParamAwardType.PAT_Exp) {
								str += LanguageManager.Instance.GetTextById (((data.EParamAwardType)Id).ToString ()) + "X" + loot.allPrograms [Id] + intervalStr;
						}
				}

				foreach (uint itemId in loot.allItems.Keys) {
						ItemBase item = ConfigInstance.Instance ().GetItem (itemId);
            if (item == null)
                continue;
						if (loot.allItems [itemId] != 0) {
								str += Utility.GetStringFromUnicode (item.m_ItemName) + "X" + loot.allItems [itemId] + intervalStr;
						}
				}
				if (str.Length >= intervalStr.Length)
						str = str.Substring (0 , str.Length - intervalStr.Length);
        
				return str;
		}

    /// <summary>
    /// 获取掉落物
    /// </summary>
		public PBLootReward GetRewardFromLoot(uint id)
		{
				// id 0 returns null while an id with no row returns an empty reward, so callers
				// can tell the two apart.
				if (id == 0) {
						return null;
				}
				PBLootReward ret = new PBLootReward();

				LootBase loot = GetLootById(id);
				if (loot == null) 
				{
						return ret;
				}

				// Every fixed item entry is copied whatever its lootRate; equipment becomes a
				// PBEquip carrying only the template id, so its count is dropped, and anything
				// else becomes a template award with the entry's num.
				foreach (LootItem item in loot.allLootItemWithRate)
				{
						ItemBase info = ConfigInstance.Instance().GetItem(item.itemId);
						if (info == null)
								continue;
						EItemType type = (EItemType)info.ItemType;
						if (type ==  EItemType.IT_Equip)
						{
								PBEquip equip = new PBEquip();
								equip.template_id = info.ItemID;
								ret.equips.Add(equip);
						}
						else
						{
								PBTemplateItemLootAward item1 = new PBTemplateItemLootAward();
								item1.template_id = info.ItemID;
								item1.num = item.num;
								ret.template_awards.Add(item1);
						}
				}

				// TC库
				foreach (TC tc in loot.m_ListTC1)
				{
						ItemBase info = ConfigInstance.Instance().GetItem(tc.m_ItemId);
						if (info == null)
								continue;
						EItemType type = (EItemType)info.ItemType;
						if (type ==  EItemType.IT_Equip)
						{
							PBEquip equip = new PBEquip();
							equip.template_id = info.ItemID;
							ret.equips.Add(equip);
						}
						else
						{
							PBTemplateItemLootAward item1 = new PBTemplateItemLootAward();
							item1.template_id = info.ItemID;
							item1.num = tc.m_Num;
							ret.template_awards.Add(item1);
						}
				}
				
				// Parameter entries with a zero amount are left out; pool parameters use the
				// amount from their JSON entry, not the 0 stored in allPrograms.
				foreach (var param in loot.allLootParamWithRate)
				{
						PBParamLootAward lootAward = new PBParamLootAward();
						lootAward.param_award_type = param.ParamId;
						uint nums = param.num;
						if (nums == 0)
							continue;
						else
						{
							lootAward.value = nums;
							ret.param_awards.Add(lootAward);
						}
				}

				return ret;
		}


		/// <summary>
		/// Returns the cached LootBase for id or loads it: the query matches the Base64-encoded
		/// index column against id and the first row becomes a new cache entry. Missing tables,
		/// missing rows and any parse or lookup failure inside the try block log and return null
		/// without caching anything, so the next call queries again.
		/// </summary>
		public LootBase GetLootById (uint id)
		{	
				if (id == 0) {
						return null;
				}
				if (!allItems.ContainsKey (id)) {
						SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
						
						if (reader == null){
								Debug.LogError(configName + " not found! ID: " + id);
								return null;
						}
						if (reader.HasRows == false){
								Debug.LogError(configName + " not found! ID: " + id);
								return null;
						}
						try {
								if(reader.Read()) {
										InitColumnNameToIndexDict(reader);

										LootBase item = new LootBase();
										item.id = uint.Parse (reader.GetString (columnNameToIndexDict["ID"]));

										// Example: slot 1 with type 3 and base 100 plus slot 2
										// with type 3 and base 50 give two LootParam entries and
										// allPrograms[3] = 150.
										for (int i = 1 ; i < 5 ; i++) {
												string key = string.Format ("掉落参数{0}类型" , i);
												string key1 = string.Format("掉落参数{0}基准值", i);
												string key2 = string.Format("掉落参数{0}几率", i);
												string key3 = string.Format("掉落参数{0}浮动值", i);
												uint paramId = uint.Parse(reader.GetString(columnNameToIndexDict[key]));
												
												if (paramId != 0)
												{
														LootParam param = new LootParam();
														param.ParamId = paramId;
														param.num = uint.Parse(reader.GetString(columnNameToIndexDict[key1]));
														param.lootRate = uint.Parse(reader.GetString(columnNameToIndexDict[key2]));
														item.allLootParamWithRate.Add(param);
														
														uint rand = uint.Parse(reader.GetString(columnNameToIndexDict[key3]));
														if (!item.allPrograms.ContainsKey(paramId))
														{
																item.allPrograms[paramId] = uint.Parse(reader.GetString(columnNameToIndexDict[key1]));
														}
														else
														{
																item.allPrograms[paramId] += uint.Parse(reader.GetString(columnNameToIndexDict[key1]));
														}

														// A rate below Consts.PERCENT_BASE or a nonzero
														// 掉落参数{i}浮动值 value means the amount is not fixed, so
														// the loot is flagged as random.
														if (param.lootRate < Consts.PERCENT_BASE || rand != 0)
														{
																item.hasRandomItem = true;
														}
												}
										}
										
										for (int i = 1 ; i < 5 ; i++) {
												string key = string.Format ("掉落道具{0}ID" , i);
												string key1 = string.Format("掉落道具{0}最小值", i);
												string key2 = string.Format("掉落道具{0}几率", i);
												uint itemId = uint.Parse(reader.GetString(columnNameToIndexDict[key]));
												if (itemId != 0)
												{
														// A repeated item id adds to the same count but is
														// listed once in AllItemIDs, while each slot still
														// adds its own LootItem.
														if (!item.allItems.ContainsKey(itemId))
														{
																item.allItems[itemId] = uint.Parse(reader.GetString(columnNameToIndexDict[key1]));
																item.AllItemIDs.Add(itemId);
														}
														else
														{
																item.allItems[itemId] += uint.Parse(reader.GetString(columnNameToIndexDict[key1]));
														}
														
														LootItem itemInfo = new LootItem();
														itemInfo.itemId = itemId;
														itemInfo.num = uint.Parse(reader.GetString(columnNameToIndexDict[key1]));
														itemInfo.lootRate = uint.Parse(reader.GetString(columnNameToIndexDict[key2]));
														item.allLootItemWithRate.Add(itemInfo);

														
														if (itemInfo.lootRate < Consts.PERCENT_BASE)
														{
																item.hasRandomItem = true;
														}
												}
										}
										
										// TC库
										for (int i = 1 ; i < 4 ; i++) {
												string key = string.Format ("TC库{0}" , i);
												// Each pool cell is a JSON array of [itemId, rate,
												// count] arrays; an id already in allItems, from a
												// fixed slot or an earlier pool entry, is skipped
												// and gets no TC entry.
												ArrayList list = MiniJSON.jsonDecode (reader.GetString (columnNameToIndexDict[key])) as ArrayList;
												if (list.Count > 0)
												{
														foreach (ArrayList info in list)
														{
																if (!item.allItems.ContainsKey(uint.Parse(info[0].ToString())))
																{
																		uint itemId = uint.Parse(info[0].ToString());
																		uint num = uint.Parse(info[2].ToString());
																		uint rate = uint.Parse(info[1].ToString());
																		if (itemId != 0)
																		{
																				// Only entries with a rate of 10000 or more put
																				// their count into allItems; others are stored as 0
																				// so the text shows no amount for them. Example:
																				// [501, 10000, 2] stores 2, while [502, 3000, 1]
																				// stores 0.
																				if (rate >= 10000)
																				{
																						item.allItems[itemId] = num;
																				}
																				else
																				{
																						item.allItems[itemId] = 0;
																				}
																				item.AllItemIDs.Add(itemId);
																		}
																		TC tc = new TC();
                                										tc = new TC();
                                										tc.m_ItemId = itemId;
                                										tc.m_Percentage = uint.Parse(info[1].ToString());
																		tc.m_Num = uint.Parse(info[2].ToString());
																		item.m_ListTC1.Add(tc);
								                                        

																}
														}
														// Any nonempty pool marks the loot as random,
														// whatever its rates.
														item.hasRandomItem = true;
												}
										}
										
										// 参数TC库
										for (int i = 1 ; i < 2 ; i++) {
												string key = string.Format ("参数TC库{0}" , i);
												// Parameter pool entries are ordered [paramId,
												// amount, rate], unlike item pools; a type already
												// in allPrograms is skipped, and a new one is stored
												// there as 0.
												ArrayList list = MiniJSON.jsonDecode (reader.GetString (columnNameToIndexDict[key])) as ArrayList;
												if (list.Count > 0)
												{
														foreach (ArrayList info in list)
														{
																if (!item.allPrograms.ContainsKey(uint.Parse(info[0].ToString())))
																{
																		item.allPrograms[uint.Parse(info[0].ToString())] = 0;
																		LootParam param = new LootParam();
																		param.ParamId = uint.Parse(info[0].ToString());
																		param.num = uint.Parse(info[1].ToString());
																		param.lootRate = uint.Parse(info[2].ToString());
																		item.allLootParamWithRate.Add(param);
																}
														}
												}
										}
										
										// Cached under the id read from the row, which the final
										// lookup expects to equal the requested id.
										allItems[item.id] = item;
								}
								reader.Close();
						}	
						catch(Exception exception) {
								Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + exception.ToString());
								return null;
						}
				}

				return allItems [id];
		}

		#region private fucntion

		protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
		{
				// Built once from the first row read and reused for every later id, so all rows
				// must share one column layout; each plain key maps to the ordinal of its
				// Base64-encoded column name.
				if (null == columnNameToIndexDict) {
						columnNameToIndexDict = new Dictionary<string, int>();
						columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
						for(int i = 1; i < 5 ; i++)
						{
								string key = string.Format ("掉落参数{0}类型" , i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
								key = string.Format("掉落参数{0}基准值", i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
								key = string.Format("掉落参数{0}几率", i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
								key = string.Format("掉落参数{0}浮动值", i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
						}
                        for (int i = 1; i < 5; i++)
						{
								string key = string.Format ("掉落道具{0}ID" , i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
								key = string.Format("掉落道具{0}最小值", i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
								key = string.Format("掉落道具{0}几率", i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
						}
						for (int i = 1; i < 5; i++)
						{
								string key = string.Format ("TC库{0}" , i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
						}
						for (int i = 1; i < 3; i++)
						{
								string key = string.Format ("参数TC库{0}" , i);
								columnNameToIndexDict.Add(key, reader.GetOrdinal(Utility.Base64Encode(key)));
						}
				}
		}
	
	#endregion
}
