/*
 * Chooses an inn summon template for a type by credit. The first request for a type loads every
 * row with that ID, groups them under the type and sorts them by ascending credit. The search then
 * returns the first row whose credit threshold is at least the given credit, or the highest tier
 * when none is. A credit of 0 is replaced by a value from HeroData before the search.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using QuadeNo;
using System.Collections.Generic;

public class InnTemplate
{
    public uint type;
    public uint credit;
    public uint onceCost;
    public uint tenTimesCost;
    public uint coolDownTime;
    public uint maxSummonTimes;
}

public class InnConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Each loaded list is sorted by ascending credit, and the search in GetInnByTypeAndCredit
    /// depends on that order.
    /// </summary>
    Dictionary<uint, List<InnTemplate>> allType2Inn = new Dictionary<uint, List<InnTemplate>>();

    public InnConfig(string name)
        : base(name)
    {
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    private int SortByCredit(InnTemplate a, InnTemplate b)
    {
        // Comparer for an ascending sort by credit.
        return (int)(a.credit - b.credit);
    }

    public InnTemplate GetInnByTypeAndCredit(uint type, uint credit = 0)
    {
        // Type 0 returns null without any query.
        if (type == 0)
        {
            return null;
        }

        if (!allType2Inn.ContainsKey(type))
        {
            // Reads every row with this ID, not just the first, because one type has a row for
            // each credit tier.
            SqliteDataReader _reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",
                                                                                configName,
                                                                                Utility.Base64Encode("ID"),
                                                                                type));

            if (_reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + type);
                return null;
            }
            if (!_reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + type);
                return null;
            }

            try
            {
                while (_reader.Read())
                {
                    InitColumnNameToIndexDict(_reader);

                    InnTemplate _inn = new InnTemplate()
                    {
                        type = uint.Parse(_reader.GetString(columnNameToIndexDict["ID"])),
                        credit = uint.Parse(_reader.GetString(columnNameToIndexDict["最低积分"])),
                        onceCost = uint.Parse(_reader.GetString(columnNameToIndexDict["付费招揽一次消耗"])),
                        tenTimesCost = uint.Parse(_reader.GetString(columnNameToIndexDict["付费招揽十次消耗"])),
                        coolDownTime = uint.Parse(_reader.GetString(columnNameToIndexDict["免费CD"])),
                        maxSummonTimes = uint.Parse(_reader.GetString(columnNameToIndexDict["最大每日免费招揽次数"])),
                    };

                    // Rows are grouped by their parsed ID. The WHERE clause makes that ID equal to
                    // type, so allType2Inn[type] exists for the sort below.
                    if (!allType2Inn.ContainsKey(_inn.type))
                        allType2Inn[_inn.type] = new List<InnTemplate>();

                    allType2Inn[_inn.type].Add(_inn);
                }

                _reader.Close();

                // Only the requested type's list is sorted, after the reader is closed.
                allType2Inn[type].Sort(new System.Comparison<InnTemplate>(SortByCredit));
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! ID: " + type + ". Exception: " + e.ToString());
                return null;
            }
        }

        // 0 is the default and means no credit was supplied, so a credit is taken from HeroData
        // instead.
        if (credit == 0)
        {
            credit = HeroData.Instance.GetFakeRandomCredit(1002);
        }

        int cnt = allType2Inn[type].Count;
        // Example: with tiers at credit 0, 100 and 500, a credit of 250 returns the 500 tier, the
        // first threshold that is not below 250.
        for (int i = 0; i < cnt; ++i)
        {
            if (allType2Inn[type][i].credit >= credit)
            {
                return allType2Inn[type][i];
            }
        }

        // No threshold reached the credit, so the last and highest tier is returned. For example,
        // credit 800 with the tiers above returns the 500 tier.
        return allType2Inn[type][cnt - 1];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("最低积分", reader.GetOrdinal(Utility.Base64Encode("最低积分")));
            columnNameToIndexDict.Add("付费招揽一次消耗", reader.GetOrdinal(Utility.Base64Encode("付费招揽一次消耗")));
            columnNameToIndexDict.Add("付费招揽十次消耗", reader.GetOrdinal(Utility.Base64Encode("付费招揽十次消耗")));
            columnNameToIndexDict.Add("免费CD", reader.GetOrdinal(Utility.Base64Encode("免费CD")));
            columnNameToIndexDict.Add("最大每日免费招揽次数", reader.GetOrdinal(Utility.Base64Encode("最大每日免费招揽次数")));
        }
    }
}
