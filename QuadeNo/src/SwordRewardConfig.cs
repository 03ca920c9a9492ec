/*
 * Maps rank thresholds to points per period, loaded from the whole table into a dictionary on
 * first use. GetScoreByRank copies the thresholds, sorts them ascending on every call, and returns
 * the value of the first threshold at or above the requested rank, or 0 when the rank is beyond
 * them all.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class SwordRewardConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, uint> allItems = new Dictionary<uint, uint>();
    private List<uint> allRank = new List<uint>();    

    public SwordRewardConfig(string name) : base(name)
    {
        tableIndex = "排名";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public uint GetScoreByRank(uint rank)
    {
        if (allItems.Count == 0)
        {
            GetData();
        }
        // A fresh copy of the keys is sorted each call, so the dictionary itself is never
        // reordered.
        List<uint> rankList = new List<uint>(allItems.Keys);
        rankList.Sort(SortRanks);
        int count = rankList.Count;
        // Example: thresholds 3, 10, 100 with values 50, 20, 5: rank 1 gives 50, rank 4 gives 20,
        // rank 101 passes every threshold and returns 0.
        for(int i = 0; i < count; i++)
        {
            if(rankList[i] >= rank)
            {
                return allItems[rankList[i]];
            }
        }
        return 0;
    }

    private int SortRanks(uint a, uint b)
    {
        return (int)(a - b);
    }

    private void GetData()
    {
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (reader == null)
        {
            return;
        }
        if (!reader.HasRows)
        {
            return;
        }
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                uint rank = uint.Parse(reader.GetString(columnNameToIndexDict["排名"]));
                uint score = uint.Parse(reader.GetString(columnNameToIndexDict["每10分钟获得积分"]));
                // Add throws on a repeated rank; the catch below logs it and keeps rows read
                // before it.
                allItems.Add(rank, score);
            }
            reader.Close();
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
    }
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("排名", reader.GetOrdinal(Utility.Base64Encode("排名")));
            columnNameToIndexDict.Add("每10分钟获得积分", reader.GetOrdinal(Utility.Base64Encode("每10分钟获得积分")));
        }
    }
}
