/*
 * Builds map records and serves them from two sources. LoadConfigFromText parses a whole config
 * text row by row into MapBase objects. The Get methods query the SQLite table named by configName
 * when an entry is not cached yet. Both paths fill the same caches: maps by id, dungeon map ids
 * per area, the first city map per area, the list of areas, and default map ids, where 0 stands
 * for unset. Columns are addressed by passing each logical name through Utility.Base64Encode. Area
 * lookups chain from area id to city map id through GetAreaCity, then to the MapBase through
 * GetMapById.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using System;

public class MapConfig : QuadeNo.QuadeNoConfigBase
{
    public MapConfig(string name): base(name)
    {
        // GetMapById builds its WHERE clause from tableIndex, so single-map lookups match on the
        // encoded ID column.
        tableIndex = "ID";
    }
    /// <summary>
    /// Cache of parsed maps keyed by map id. LoadConfigFromText clears and refills it, and
    /// GetMapById adds single rows fetched from the database.
    /// </summary>
    Dictionary<uint, MapBase> allItems = new Dictionary<uint, MapBase>();
    /// <summary>
    /// Holds the first city map id (type 1, nonzero area) seen by LoadConfigFromText, or the first
    /// column of the first table row once GetDefaultMapId queries; 0 means not yet known.
    /// </summary>
    uint defaultMapId;
    /// <summary>
    /// Holds the first type 2 map id found by GetDefaultDungeonMapId; 0 means not yet queried.
    /// </summary>
    uint defaultDungeonMapId;
    /// <summary>
    /// Returns false only when the text cannot be read as a table; a row that fails to parse is
    /// logged and skipped, and the method still returns true.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        QuadeNo.FxConfig configTable = new QuadeNo.FxConfig();
        if (!configTable.LoadConfigFromText(text))
        {
            return false;
        }
        // The four caches are emptied before refilling, so entries from an earlier load or earlier
        // database lookups don't mix with the new text; defaultMapId and defaultDungeonMapId keep
        // whatever value they already hold.
        allItems.Clear ();
        areaToDungeonMapDict.Clear();
        areaIdList.Clear();
        areaToCityDict.Clear();
        for (int i = 0; i < configTable.GetCount(); ++i)
        {
            // The try wraps one row, so an exception from any parse drops only that row and the
            // loop moves on. Examples are a non-numeric cell, a missing array element, or a
            // repeated id rejected by allItems.Add.
            try{
                MapBase h = new MapBase();
                h.id = uint.Parse(configTable.GetString(i, "ID"));
                h.MapType = uint.Parse (configTable.GetString (i, "地图类型"));
                h.area = uint.Parse(configTable.GetString(i, "大区域"));
                h.QuestSequence = uint.Parse(configTable.GetString(i, "副本排序"));
                h.mapName = configTable.GetString(i, "mapname");
                
                // Position cells hold JSON arrays: a cell of "[120,45]" decodes to an ArrayList of
                // two numbers and becomes Vector2(120, 45). This path has no length check, so a
                // cell with fewer than two values throws and the row is skipped.
                ArrayList arr = MiniJSON.jsonDecode (configTable.GetString(i, "初始位置")) as ArrayList;
                h.mapPosition = new Vector2(float.Parse(arr[0].ToString()), float.Parse(arr[1].ToString()));
                
                arr = MiniJSON.jsonDecode (configTable.GetString(i, "角色初始位置")) as ArrayList;
                h.heroPosition = new Vector2(float.Parse(arr[0].ToString ()), float.Parse (arr[1].ToString ()));
                
                h.AtlasPath = configTable.GetString(i, "AtlasPath");
                h.spriteName = configTable.GetString(i, "SpriteName");
                
                h.mapAtlasPath = configTable.GetString(i, "MapAtlasPath");
                h.mapSpriteName = configTable.GetString(i, "MapSpriteName");
                
                // An empty array "[]" gives Vector2.zero. A non-empty array must hold at least two
                // values, so "[10,30]" gives (10, 30).
                arr = MiniJSON.jsonDecode (configTable.GetString (i, "等级段")) as ArrayList;
                if (arr.Count > 0) {
                    h.lvLimit = new Vector2 (float.Parse (arr [0].ToString ()), float.Parse (arr [1].ToString ()));
                }
                else {
                    h.lvLimit = Vector2.zero;
                }
                // Transfer values go through int.Parse here, so "[5,8]" works but "[5.5,8]" throws
                // and skips the row. An empty array stores (-1, -1), which keeps a missing
                // transfer point apart from the real point (0, 0).
                ArrayList transfer = (ArrayList)MiniJSON.jsonDecode (configTable.GetString (i, "传送点"));
                if (transfer.Count > 0) {
                    h.m_Transfer = new Vector2 (int.Parse (transfer [0].ToString ()), int.Parse (transfer [1].ToString ()));
                }
                else {
                    h.m_Transfer = new Vector2 (-1, -1);
                }
                // The decoded array is stored as it comes from MiniJSON, without converting its
                // elements.
                h.m_Adornments = (ArrayList)MiniJSON.jsonDecode (configTable.GetString (i, "装饰品ID"));
                
                // A name id of "0" means no display name and yields an empty string; any other id
                // is looked up through LanguageManager.
                string languageId = configTable.GetString(i, "名字");
                if (languageId != "0")
                    h.mapNick = LanguageManager.Instance.GetTextById(languageId);
                else
                    h.mapNick = string.Empty;

                h.m_TargetMapID = uint.Parse(configTable.GetString(i, "传送目标ID"));
                h.m_WeatherSource = configTable.GetString(i, "场景特效");
                h.m_Probability = uint.Parse (configTable.GetString (i, "特效几率"));
                h.m_Music = configTable.GetString(i, "背景音");

                // Same two-value rule as the level range: "[]" gives Vector2.zero, otherwise the
                // first two values become the fight position.
                transfer = (ArrayList)MiniJSON.jsonDecode (configTable.GetString (i, "战斗坐标点"));
                if (transfer.Count > 0) {
                    h.fightPosition = new Vector2 (float.Parse (transfer [0].ToString ()), float.Parse (transfer [1].ToString ()));
                }
                else {
                    h.fightPosition = Vector2.zero;
                }

                transfer = (ArrayList)MiniJSON.jsonDecode (configTable.GetString (i, "星级奖励坐标"));
                if (transfer.Count > 0) {
                    h.starRewardPositon = new Vector2 (float.Parse (transfer [0].ToString ()), float.Parse (transfer [1].ToString ()));
                }
                else {
                    h.starRewardPositon = Vector2.zero;
                }
                // Star counts and reward ids are parsed as unsigned integers, so a negative or
                // empty cell throws and drops the row.
                h.normalStarNum = uint.Parse(configTable.GetString(i, "普通星数"));
                h.normalStarLoot = uint.Parse(configTable.GetString(i, "普通星奖励"));
                    
                h.essenceStarNum = uint.Parse(configTable.GetString(i, "精英星数"));
                h.essenceStarLoot = uint.Parse(configTable.GetString(i, "精英星奖励"));
                        
                h.heroStarNum = uint.Parse(configTable.GetString(i, "英雄星数"));
                h.heroStarLoot = uint.Parse(configTable.GetString(i, "英雄星奖励"));

                h.mapPrefabResourceName = configTable.GetString(i, "地图资源");
                h.mapFarBGResourceName = configTable.GetString(i, "远景图资源");

                // The map is added only after every field has parsed, so a half-parsed map is
                // never cached. Add throws on a repeated id, so the first row with an id wins and
                // later duplicates are logged and skipped.
                allItems.Add(h.id, h);

                // Rows with area 0 stay in allItems but are kept out of all three area indexes.
                if(0 != h.area)
                {
                    // Type 2 rows append to their area's dungeon list in text order. For two type
                    // 2 rows in area 4 with ids 201 then 202, the list becomes [201, 202].
                    if(2 == h.MapType)
                    {
                        if(!areaToDungeonMapDict.ContainsKey(h.area))
                        {
                            List<uint> mapList = new List<uint>();
                            areaToDungeonMapDict.Add(h.area, mapList);
                        }
                        areaToDungeonMapDict[h.area].Add(h.id);
                    }
                    else if (1 == h.MapType)
                    {
                        // Only the first type 1 row of an area becomes its city. defaultMapId
                        // likewise takes the first type 1 row with a nonzero area in the whole
                        // text.
                        if (!areaToCityDict.ContainsKey(h.area))
                        {
                            areaToCityDict.Add(h.area, h.id);
                        }
                        if (0 == defaultMapId)
                        {
                            defaultMapId = h.id;
                        }
                    }
                    // Every nonzero area joins areaIdList once, whatever its map type, in the
                    // order first seen.
                    if (!areaIdList.Contains(h.area))
                    {
                        areaIdList.Add(h.area);
                    }
                }
            } catch(Exception e){
                Debug.LogError(e);
            }
        }
        return true;
    }

    /// <summary>
    /// Holds dungeon map ids (type 2) per area id. It is filled by LoadConfigFromText or, on a
    /// miss, by GetAllDungeonMapByArea.
    /// </summary>
    Dictionary<uint, List<uint>> areaToDungeonMapDict = new Dictionary<uint, List<uint>>();
    /// <summary>
    /// Holds distinct nonzero area ids; while it is empty, GetAllArea queries the database.
    /// </summary>
    List<uint> areaIdList = new List<uint>();
    /// <summary>
    /// Holds the city map id (type 1) per area id, filled by LoadConfigFromText or by GetAreaCity
    /// on a miss.
    /// </summary>
    Dictionary<uint, uint> areaToCityDict = new Dictionary<uint, uint>();

    /// <summary>
    /// Returns the cached list object itself, so a caller that changes it changes the cache. Area 0
    /// returns null. On a miss, the method selects the ID of rows in that area with type 2 and
    /// stores the list. No rows gives null and nothing cached, so that query repeats on each call
    /// for the area.
    /// </summary>
    public List<uint> GetAllDungeonMapByArea(uint areaId)
    {
        if (0 == areaId)
        {
            return null;
        }
        if (!areaToDungeonMapDict.ContainsKey(areaId))
        {
            // The values are written as quoted literals, so area 4 produces a filter of the
            // encoded area column equal to "4" and the encoded type column equal to "2".
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT `{0}` FROM {1} WHERE `{2}` = \"{3}\" AND `{4}` = \"{5}\"", Utility.Base64Encode("ID"), configName, Utility.Base64Encode("大区域"), areaId, Utility.Base64Encode("地图类型"), 2));
            if (null == reader)
            {
                Debug.LogError(configName + " not found!");
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found!");
                reader.Close();
                return null;
            }
            try{
                List<uint> mapList = new List<uint>();
                while (reader.Read())
                {
                    // This reader holds the ID column alone, so it leaves the column map unbuilt
                    // and the id is read by its ordinal.
                    InitColumnNameToIndexDict(reader);
                    uint id = uint.Parse(reader.GetString(0));
                    mapList.Add(id);
                }
                reader.Close();
                // The list is cached only after every row parsed; a parse failure returns null
                // through the catch and leaves the area uncached.
                areaToDungeonMapDict[areaId] = mapList;
            }catch(Exception e){
                Debug.LogError(configName + " not found! Exception: " + e.ToString());
                return null;
            }
        }

        return areaToDungeonMapDict[areaId];
    }

    /// <summary>
    /// Queries only while the list is empty, then appends the distinct area values of type 1 rows.
    /// The text loader adds the area of every row with a nonzero area, whatever its type. The same
    /// list object is returned on every call.
    /// </summary>
    public List<uint> GetAllArea()
    {
        if (0 == areaIdList.Count)
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT DISTINCT `{0}` FROM {1} WHERE `{2}` = \"{3}\"", Utility.Base64Encode("大区域"), configName, Utility.Base64Encode("地图类型"),1));
            if (null == reader)
            {
                Debug.LogError(configName + " not found!");
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found!");
                return null;
            }
            try{
                while (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    uint id = uint.Parse(reader.GetString(0));
                    areaIdList.Add(id);
                }
                reader.Close();
            }catch(Exception e){
                Debug.LogError(configName + " not found! Exception: " + e.ToString());
                return null;
            }
        }
        return areaIdList;
    }

    /// <summary>
    /// Resolves the area's city map and returns its display name. Area 0, an area without a city,
    /// or a city map that can't be loaded gives an empty string. For area 3 whose city is map 301,
    /// the result is map 301's mapNick.
    /// </summary>
    public string GetAreaNameById(uint id)
    {
        if (0 == id)
        {
            return string.Empty;
        }
        uint areaCity = GetAreaCity(id);
        MapBase map = GetMapById(areaCity);
        if (null == map)
        {
            return string.Empty;
        }
        return map.mapNick;
    }

    /// <summary>
    /// Follows the same chain as GetAreaNameById but returns the city map's level range. A city
    /// whose level cell was "[10,30]" gives (10, 30); any failure gives Vector2.zero.
    /// </summary>
    public Vector2 GetAreaLimitById(uint id)
    {
        if (0 == id)
        {
            return Vector2.zero;
        }
        uint areaCity = GetAreaCity(id);
        MapBase map = GetMapById(areaCity);
        if (null == map)
        {
            return Vector2.zero;
        }
        return map.lvLimit;
    }

    /// <summary>
    /// Returns an area's city map id, or 0 for area 0 or a failed lookup. On a miss it selects the
    /// IDs of type 1 rows in that area and caches only the first row's id, matching the first-wins
    /// rule of the text loader.
    /// </summary>
    public uint GetAreaCity(uint id)
    {
        if (0 == id)
        {
            return 0;
        }
        if (!areaToCityDict.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT `{0}` FROM {1} WHERE `{2}` = \"{3}\" AND `{4}` = \"{5}\"", Utility.Base64Encode("ID"), configName, Utility.Base64Encode("大区域"), id, Utility.Base64Encode("地图类型"), 1));
            if (null == reader)
            {
                Debug.LogError(configName + " not found!");
                return 0;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found!");
                reader.Close();
                return 0;
            }
            try{
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    uint cityId = uint.Parse(reader.GetString(0));
                    areaToCityDict[id] = cityId;
                }
                reader.Close();
            }catch(Exception e){
                Debug.LogError(configName + " not found! Exception: " + e.ToString());
                return 0;
            }
        }
        return areaToCityDict[id];
    }

    /// <summary>
    /// When no default is known, the method takes the first row the table returns and reads its
    /// first column by ordinal 0. This SELECT * reader also builds the column map if it is still
    /// missing.
    /// </summary>
    public uint GetDefaultMapId()
    {
        if (0 == defaultMapId)
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} LIMIT 0,1", configName));
            if (null == reader)
            {
                Debug.LogError(configName + " not found!");
                return 0;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found!");
                return 0;
            }
            try{
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    defaultMapId = uint.Parse(reader.GetString(0));
                }
                reader.Close();
            }catch(Exception e){
                Debug.LogError(configName + " not found! Exception: " + e.ToString());
                return 0;
            }
        }
        return defaultMapId;
    }

    /// <summary>
    /// The first call caches the ID of the first row whose type is 2, read through the column map.
    /// Later calls return the cached value without a query.
    /// </summary>
    public uint GetDefaultDungeonMapId()
    {
        if (0 == defaultDungeonMapId)
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("地图类型"), 2));
            if (null == reader)
            {
                Debug.LogError(configName + " not found!");
                return 0;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found!");
                return 0;
            }
            try{
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    defaultDungeonMapId = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                }
                reader.Close();
            }catch(Exception e){
                Debug.LogError(configName + " not found! Exception: " + e.ToString());
                return 0;
            }
        }
        return defaultDungeonMapId;
    }
    
    /// <summary>
    /// Returns the cached map or, on a miss, builds one from the row whose tableIndex column equals
    /// id. Unlike the text path, position cells with fewer than two values fall back to
    /// Vector2.zero, transfer values are parsed as floats, and the fight background atlas and
    /// sprite columns are read.
    /// </summary>
    public MapBase GetMapById(uint id) {
        if(0 == id)
        {
            return null;
        }
        if(!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (null == reader)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                reader.Close();
                return null;
            }
            try{
                if (reader.Read())
                {
                    // Column ordinals must exist before any lookup by logical name below; this
                    // SELECT * reader has many fields, so it builds the map on first use.
                    InitColumnNameToIndexDict(reader);
                    MapBase h = new MapBase();
                    h.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    h.MapType = uint.Parse (reader.GetString (columnNameToIndexDict ["地图类型"]));
                    h.area = uint.Parse(reader.GetString(columnNameToIndexDict["大区域"]));
                    h.QuestSequence = uint.Parse(reader.GetString(columnNameToIndexDict["副本排序"]));
                    h.mapName = reader.GetString(columnNameToIndexDict["mapname"]);
                    
                    ArrayList arr = MiniJSON.jsonDecode (reader.GetString(columnNameToIndexDict["初始位置"])) as ArrayList;
                    // A two-value check here turns "[]" or a one-value cell into Vector2.zero
                    // instead of dropping the map.
                    if(arr.Count >= 2)
                        h.mapPosition = new Vector2(float.Parse(arr[0].ToString()), float.Parse(arr[1].ToString()));
                    else 
                        h.mapPosition = Vector2.zero;
                    
                    arr = MiniJSON.jsonDecode (reader.GetString(columnNameToIndexDict["角色初始位置"])) as ArrayList;
                    if(arr.Count >= 2)
                        h.heroPosition = new Vector2(float.Parse(arr[0].ToString ()), float.Parse (arr[1].ToString ()));
                    else
                        h.heroPosition = Vector2.zero;
                    
                    h.AtlasPath = reader.GetString(columnNameToIndexDict["AtlasPath"]);
                    h.spriteName = reader.GetString(columnNameToIndexDict["SpriteName"]);
                    
                    h.mapAtlasPath = reader.GetString(columnNameToIndexDict["MapAtlasPath"]);
                    h.mapSpriteName = reader.GetString(columnNameToIndexDict["MapSpriteName"]);

                    arr = MiniJSON.jsonDecode (reader.GetString (columnNameToIndexDict ["等级段"])) as ArrayList;
                    // Only emptiness is checked for the level range, so a non-empty cell still
                    // needs two values.
                    if (arr.Count > 0) {
                        h.lvLimit = new Vector2 (float.Parse (arr [0].ToString ()), float.Parse (arr [1].ToString ()));
                    }
                    else {
                        h.lvLimit = Vector2.zero;
                    }

                    ArrayList transfer = (ArrayList)MiniJSON.jsonDecode (reader.GetString (columnNameToIndexDict ["传送点"]));
                    if (transfer.Count > 0) {
                        h.m_Transfer = new Vector2 (float.Parse (transfer [0].ToString ()), float.Parse (transfer [1].ToString ()));
                    }
                    else {
                        h.m_Transfer = new Vector2 (-1, -1);
                    }

                    h.m_Adornments = (ArrayList)MiniJSON.jsonDecode (reader.GetString (columnNameToIndexDict ["装饰品ID"]));
                    
                    string languageId = reader.GetString(columnNameToIndexDict["名字"]);
                    if (languageId != "0")
                        h.mapNick = LanguageManager.Instance.GetTextById(languageId);
                    else
                        h.mapNick = string.Empty;
                    
                    h.m_TargetMapID = uint.Parse(reader.GetString(columnNameToIndexDict["传送目标ID"]));
                    h.m_WeatherSource = reader.GetString(columnNameToIndexDict["场景特效"]);
                    h.m_Probability = uint.Parse (reader.GetString (columnNameToIndexDict ["特效几率"]));
                    h.m_Music = reader.GetString(columnNameToIndexDict["背景音"]);

                    transfer = (ArrayList)MiniJSON.jsonDecode (reader.GetString (columnNameToIndexDict ["战斗坐标点"]));
                    if (transfer.Count > 0) {
                        h.fightPosition = new Vector2 (float.Parse (transfer [0].ToString ()), float.Parse (transfer [1].ToString ()));
                    }
                    else {
                        h.fightPosition = Vector2.zero;
                    }
                    h.fightBGAtlasRes = reader.GetString(columnNameToIndexDict["战斗背景atlas"]);
                    h.fightBGSpriteName = reader.GetString(columnNameToIndexDict["战斗背景sprite"]);

                    transfer = (ArrayList)MiniJSON.jsonDecode (reader.GetString (columnNameToIndexDict ["星级奖励坐标"]));
                    if (transfer.Count > 0) {
                        h.starRewardPositon = new Vector2 (float.Parse (transfer [0].ToString ()), float.Parse (transfer [1].ToString ()));
                    }
                    else {
                        h.starRewardPositon = Vector2.zero;
                    }
                    h.normalStarNum = uint.Parse(reader.GetString(columnNameToIndexDict["普通星数"]));
                    h.normalStarLoot = uint.Parse(reader.GetString(columnNameToIndexDict["普通星奖励"]));
                    
                    h.essenceStarNum = uint.Parse(reader.GetString(columnNameToIndexDict["精英星数"]));
                    h.essenceStarLoot = uint.Parse(reader.GetString(columnNameToIndexDict["精英星奖励"]));
                    
                    h.heroStarNum = uint.Parse(reader.GetString(columnNameToIndexDict["英雄星数"]));
                    h.heroStarLoot = uint.Parse(reader.GetString(columnNameToIndexDict["英雄星奖励"]));

                    h.mapPrefabResourceName = reader.GetString(columnNameToIndexDict["地图资源"]);
                    h.mapFarBGResourceName = reader.GetString(columnNameToIndexDict["远景图资源"]);

                    // The map is stored under the parsed ID, while the return below looks up the
                    // requested id, so the two are expected to match.
                    allItems[h.id] = h;
                    
                }
                reader.Close();
            }catch(Exception e){
                // Any parse failure returns null without caching, so the next call for this id
                // queries the database again.
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
            
        }
        return allItems[id];
    }
	
    /// <summary>
    /// Maps logical column names to reader ordinals, built once from the first full-row reader; the
    /// one-column readers of the area queries leave it unbuilt.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        // Once built, the map is reused for every later reader. Its ordinals stay valid only while
        // SELECT * on this table returns columns in the same order.
        if(null == columnNameToIndexDict && reader.FieldCount > 1)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("地图类型", reader.GetOrdinal(Utility.Base64Encode("地图类型")));
            columnNameToIndexDict.Add("大区域", reader.GetOrdinal(Utility.Base64Encode("大区域")));
            columnNameToIndexDict.Add("副本排序", reader.GetOrdinal(Utility.Base64Encode("副本排序")));
            columnNameToIndexDict.Add("mapname", reader.GetOrdinal(Utility.Base64Encode("mapname")));
            columnNameToIndexDict.Add("初始位置", reader.GetOrdinal(Utility.Base64Encode("初始位置")));
            columnNameToIndexDict.Add("角色初始位置", reader.GetOrdinal(Utility.Base64Encode("角色初始位置")));
            columnNameToIndexDict.Add("AtlasPath", reader.GetOrdinal(Utility.Base64Encode("AtlasPath")));
            columnNameToIndexDict.Add("SpriteName", reader.GetOrdinal(Utility.Base64Encode("SpriteName")));
            columnNameToIndexDict.Add("MapAtlasPath", reader.GetOrdinal(Utility.Base64Encode("MapAtlasPath")));
            columnNameToIndexDict.Add("MapSpriteName", reader.GetOrdinal(Utility.Base64Encode("MapSpriteName")));
            columnNameToIndexDict.Add("等级段", reader.GetOrdinal(Utility.Base64Encode("等级段")));
            columnNameToIndexDict.Add("传送点", reader.GetOrdinal(Utility.Base64Encode("传送点")));
            columnNameToIndexDict.Add("装饰品ID", reader.GetOrdinal(Utility.Base64Encode("装饰品ID")));
            columnNameToIndexDict.Add("名字", reader.GetOrdinal(Utility.Base64Encode("名字")));
            columnNameToIndexDict.Add("传送目标ID", reader.GetOrdinal(Utility.Base64Encode("传送目标ID")));
            columnNameToIndexDict.Add("场景特效", reader.GetOrdinal(Utility.Base64Encode("场景特效")));
            columnNameToIndexDict.Add("特效几率", reader.GetOrdinal(Utility.Base64Encode("特效几率")));
            columnNameToIndexDict.Add("背景音", reader.GetOrdinal(Utility.Base64Encode("背景音")));
            columnNameToIndexDict.Add("战斗坐标点", reader.GetOrdinal(Utility.Base64Encode("战斗坐标点")));
            columnNameToIndexDict.Add("战斗背景atlas", reader.GetOrdinal(Utility.Base64Encode("战斗背景atlas")));
            columnNameToIndexDict.Add("战斗背景sprite", reader.GetOrdinal(Utility.Base64Encode("战斗背景sprite")));
            columnNameToIndexDict.Add("普通星数", reader.GetOrdinal(Utility.Base64Encode("普通星数")));
            columnNameToIndexDict.Add("星级奖励坐标", reader.GetOrdinal(Utility.Base64Encode("星级奖励坐标")));
            columnNameToIndexDict.Add("普通星奖励", reader.GetOrdinal(Utility.Base64Encode("普通星奖励")));
            columnNameToIndexDict.Add("精英星数", reader.GetOrdinal(Utility.Base64Encode("精英星数")));
            columnNameToIndexDict.Add("精英星奖励", reader.GetOrdinal(Utility.Base64Encode("精英星奖励")));
            columnNameToIndexDict.Add("英雄星数", reader.GetOrdinal(Utility.Base64Encode("英雄星数")));
            columnNameToIndexDict.Add("英雄星奖励", reader.GetOrdinal(Utility.Base64Encode("英雄星奖励")));
            columnNameToIndexDict.Add("地图资源", reader.GetOrdinal(Utility.Base64Encode("地图资源")));
            columnNameToIndexDict.Add("远景图资源", reader.GetOrdinal(Utility.Base64Encode("远景图资源")));
        }
    }
}
