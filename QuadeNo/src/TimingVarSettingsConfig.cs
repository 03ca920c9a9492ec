/*
 * Declares plain data holders for an attribute's recovery value and its hour-and-minute interval,
 * with no loading logic.
 */
using UnityEngine;
using QuadeNo;
using Mono.Data.Sqlite;

public class TimingVarSettingsBase
{
    // 属性ID
    public uint Id;
    // 回复数值
    public uint recoverVal;
    // 回复间隔
    public HourAndMinute timeStamp = new HourAndMinute();
}

public class HourAndMinute
{
    // 小时
    public uint hour;
    // 分钟
    public uint minute;
}
