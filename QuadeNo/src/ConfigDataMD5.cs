/*
 * Keeps a per-file MD5 lookup. Awake copies the serialized fileName/md5 list into a dictionary,
 * where a repeated fileName keeps its last entry. AddMD5 adds or replaces entries at runtime
 * without changing the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class ConfigDataMD5Set
{
    [SerializeField]
    public string fileName = string.Empty;
    [SerializeField]
    public string md5 = string.Empty;
}

public class ConfigDataMD5 : MonoBehaviour
{
    [SerializeField]
    public List<ConfigDataMD5Set> allData = new List<ConfigDataMD5Set>();

    private Dictionary<string, string> allMD5Dict = new Dictionary<string, string>();

    void Awake()
    {
        for (var i = 0; i < allData.Count; ++i)
        {
            allMD5Dict[allData[i].fileName] = allData[i].md5;
        }
    }

    /// <summary>
    /// Unknown names give string.Empty.
    /// </summary>
    public string GetMD5(string name)
    {
        if (allMD5Dict.ContainsKey(name))
        {
            return allMD5Dict[name];
        }

        return string.Empty;
    }

    public void AddMD5(string name, string md5)
    {
        allMD5Dict[name] = md5;
    }
}
