/*
 * Plain serializable row holding an ID, a day count and a loot ID.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;

[Serializable]
public class ConsecrateTemplate
{
    public uint m_ID;
    public uint m_Days;
    public uint m_LootIds;
}
