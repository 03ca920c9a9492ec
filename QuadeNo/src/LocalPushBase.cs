/*
 * Plain data class with public integer fields, one string field and no behaviour.
 */
using Mono.Data.Sqlite;
using UnityEngine;
using QuadeNo;

public class LocalPushBase
{
    public int id;
    public int m_hour;
    public int m_minute;
    public string stringId;
    public int pushTimes;
    public int interval;
    public int week;
    public int state;
    public int lvLimit;
};
