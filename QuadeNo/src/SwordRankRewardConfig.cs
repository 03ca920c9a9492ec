/*
 * Loads every rank and its first-time reward from the table on first use, keeping the
 * rank-to-reward pairs in a dictionary and the ranks again in a list for ordered searches.
 * GetRankRewardByRank looks up an exact rank, giving 0 when absent, while GetNextRankRewardByRank
 * sorts the rank list ascending and returns the largest rank below the given one.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using System.Collections.Generic;

public class SwordRankRewardConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, uint> allItems = new Dictionary<uint, uint>();
    /// <summary>
    /// Holds the same ranks as the dictionary keys, in read order until a sort.
    /// </summary>
    private List<uint> sortRanks = new List<uint>();

    public SwordRankRewardConfig(string name) : base(name)
    {
        tableIndex = "排名";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Exact match only. Example: ranks 1, 10 and 50; rank 10 returns its reward, rank 11 returns
    /// 0.
    /// </summary>
    public uint GetRankRewardByRank(uint rank)
    {
        if (allItems.Count == 0)
        {
            GetData();
        }
        return (allItems.Count == 0 || !allItems.ContainsKey(rank)) ? 0 : allItems[rank];
    }

    /// <summary>
    /// Returns a rank, not a reward. Example: ranks 1, 10, 50 and rank 30: scanning from the end,
    /// 50 is not below 30 but 10 is, so 10 is returned; for rank 1 nothing is below it and the
    /// fallback returns sortRanks[0], which is 1.
    /// </summary>
    public uint GetNextRankRewardByRank(uint rank)
    {
        if (allItems.Count == 0)
        {
            GetData();
        }
        // Sorted ascending on each call so the backward scan meets larger ranks first.
        sortRanks.Sort(SortRank);
        for(int i = sortRanks.Count - 1; i >= 0; i--)
        {
            if (sortRanks[i] < rank)
            {
                return sortRanks[i];
            }
        }
        return sortRanks[0];
    }

    private int SortRank(uint a, uint b)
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
                uint reward = uint.Parse(reader.GetString(columnNameToIndexDict["第一次排名奖励"]));
                allItems.Add(rank, reward);
                // Each rank goes into both collections, keeping the list in step with the
                // dictionary.
                sortRanks.Add(rank);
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
            columnNameToIndexDict.Add("第一次排名奖励", reader.GetOrdinal(Utility.Base64Encode("第一次排名奖励")));
        }
    }
}
