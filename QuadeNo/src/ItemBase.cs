/*
 * Plain data holders for item config rows. ItemBase holds one parsed item row. RobInfoBase groups,
 * for one equality flag, a template id and the ids of its fragment items.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using QuadeNo;
using System.Collections.Generic;


[Serializable]
public class ItemBase
{
    public uint ItemID;
    public uint ItemType;
    public uint sellLoot;
    public uint Quality;
    public uint UseLevel;
    public uint SublistID;
    public uint EqualityFlag;
    public uint sysMsgSwitch;
    public uint m_EngulfExp;
    public string m_ItemName;
    public string m_AtlasPath;
    public string m_SpriteName;
    public string explain;

    public string effect;
    public uint composeNum;
}

public class RobInfoBase
{
    public uint equleFlag;
    public uint templateId;
    public List<uint> fragments = new List<uint>();
}
