/*
 * Reads the whole gift table in one pass and groups it two ways: by giftType into lists, and, for
 * price-off gifts, by the VIP level taken from each gift's consumption entry. Both public getters
 * call GetAllData first. GetAllData queries only while the by-type map is empty, so the first call
 * pays for the full read and later calls are dictionary lookups. A type or VIP level that was not
 * found is logged and returns null.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using QuadeNo;
using System.Collections.Generic;

/// <summary>
/// One gift row. Every field is parsed from a text column as uint.
/// </summary>
[Serializable]
public class GiftTemplate
{
    public uint giftID;
    public uint giftType;
    public uint consumptionID;
    public uint lootID;
    public uint origPrice;
}

public class GiftConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Within each type, the list keeps the order in which the query returned the rows.
    /// </summary>
    private Dictionary<uint, List<GiftTemplate>> allTemplatesByType = new Dictionary<uint, List<GiftTemplate>>();
    /// <summary>
    /// Filled only for rows whose type is Gift.GiftType.PRICE_OFF, with at most one gift per VIP
    /// level.
    /// </summary>
    private Dictionary<uint, GiftTemplate> vipLevel2Gift = new Dictionary<uint, GiftTemplate>();

    public GiftConfig(string name) : base(name)
    {
        tableIndex = "礼包ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        // Text loading is not supported. This config fills its maps from the database in
        // GetAllData.
        return false;
    }

    public List<GiftTemplate> GetGiftTemplatesByType(uint giftType)
    {
        GetAllData();

        if (!allTemplatesByType.ContainsKey(giftType))
        {
            Debug.LogError("Gift type not found: " + giftType);
            return null;
        }

        // The list is returned as stored, so a caller that modifies it changes the cached data.
        return allTemplatesByType[giftType];
    }

    public GiftTemplate GetVIPGiftTemplateByVIPLevel(uint vipLv)
    {
        GetAllData();

        if (!vipLevel2Gift.ContainsKey(vipLv))
        {
            Debug.LogError("Gift type not found: " + vipLv);
            return null;
        }

        return vipLevel2Gift[vipLv];
    }

    private void GetAllData()
    {
        // The Count check is the only load guard. If the query fails or the table has no rows, the
        // map stays empty and every later getter call queries again.
        if (allTemplatesByType.Count > 0)
        {
            return;
        }

        SqliteDataReader _reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}",
                                                                            configName));

        if (_reader == null)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (!_reader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (_reader.Read())
            {
                // The column map is built from the first row only, and later rows reuse it.
                InitColumnNameToIndexDict(_reader);

                GiftTemplate _templ = new GiftTemplate()
                {
                    giftID = uint.Parse(_reader.GetString(columnNameToIndexDict["礼包ID"])),
                    giftType = uint.Parse(_reader.GetString(columnNameToIndexDict["类型"])),
                    consumptionID = uint.Parse(_reader.GetString(columnNameToIndexDict["消耗表ID"])),
                    lootID = uint.Parse(_reader.GetString(columnNameToIndexDict["lootID"])),
                    origPrice = uint.Parse(_reader.GetString(columnNameToIndexDict["原价"])),
                };

                // Fetches this type's list or starts a new one. Writing it back below is needed
                // for a new list and harmless for an existing one.
                List<GiftTemplate> _list = null;
                if (allTemplatesByType.ContainsKey(_templ.giftType))
                {
                    _list = allTemplatesByType[_templ.giftType];
                }
                else
                {
                    _list = new List<GiftTemplate>();
                }

                _list.Add(_templ);
                allTemplatesByType[_templ.giftType] = _list;

                // For price-off gifts, the VIP level comes from the CP_VIPLevel parameter of the
                // linked consumption template. The consumption config must therefore be readable
                // while this loop runs.
                if (_templ.giftType == (uint)Gift.GiftType.PRICE_OFF)
                {
                    ConsumptionTemplate _consumption = ConfigInstance.Instance().GetConsumption(_templ.consumptionID);
                    uint _toVIP = _consumption.GetConsumptionParamByType(data.EConsumptionParams.CP_VIPLevel);
                    // The first gift read for a VIP level is kept. A later row with the same level
                    // is logged and ignored.
                    if(vipLevel2Gift.ContainsKey(_toVIP))
                    {
                        Debug.LogError("VIP level has been set:" + _toVIP);
                    }
                    else
                    {
                        vipLevel2Gift[_toVIP] = _templ;
                    }
                }
            }

            _reader.Close();
        }
        catch (Exception e)
        {
            // An exception partway through leaves the rows already read in both maps. Because
            // Count is then above zero, the guard treats the data as loaded and does not retry.
            Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }

        return;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("礼包ID", reader.GetOrdinal(Utility.Base64Encode("礼包ID")));
            columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
            columnNameToIndexDict.Add("消耗表ID", reader.GetOrdinal(Utility.Base64Encode("消耗表ID")));
            columnNameToIndexDict.Add("lootID", reader.GetOrdinal(Utility.Base64Encode("lootID")));
            columnNameToIndexDict.Add("原价", reader.GetOrdinal(Utility.Base64Encode("原价")));
        }
    }
}
