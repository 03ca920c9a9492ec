/*
 * Keeps a local copy of the server clock, in seconds, for the one live instance. Start asks the
 * server for the time and for role data. Each reply given to RefrushDelta resets the clock and the
 * time zone, and the first reply also sets lastLoadTime. Update then moves the clock forward one
 * second at a time and asks again once more than 60 seconds have passed.
 */
using System;
using UnityEngine;

public class LocalServerTimeManager : MonoBehaviour
{
    const uint BEIJING_TIMEZONE = 8;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null before Awake runs and after the
    /// object is destroyed.
    /// </summary>
    private static LocalServerTimeManager instance;
    public static LocalServerTimeManager Instance
    {
        get { return instance; }
    }

    private int nowUTCTime = 0;
    private int nowTimeZone = 0;
    private int LastRefreshStamp = 0;

    private uint lastLoadTime = 0; // 最后登录游戏时间
    private float checkFrequency = 0f;

    bool firstGetTime = true;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        SendCGGetServerTimeReq();
        GSNetManager.Instance.SendCGLoadRoleDataReq();
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void SendCGGetServerTimeReq()
    {
        protocol.CGSyncTimeReq sendData = new protocol.CGSyncTimeReq();
        GSNetManager.Instance.SendData("protocol.CGSyncTimeReq", sendData, false);
    }

    public void RefrushDelta(protocol.GCSyncTimeAck data)
    {
        uint serverTime = data.server_time;
        nowTimeZone = data.time_zone;
        if (firstGetTime)
        {
            lastLoadTime = serverTime;
            firstGetTime = false;
        }
        nowUTCTime = (int)data.server_time;
        LastRefreshStamp = nowUTCTime;
    }

    void Update()
    {
        checkFrequency += RealTime.deltaTime2;
        // With 0.4 s frames, checkFrequency goes 0.4, 0.8 and then 1.2; that third frame adds one
        // second and resets to 0, dropping the extra 0.2.
        if (checkFrequency < 1)
        {
            return;
        }
        checkFrequency = 0;
        nowUTCTime += 1;
        // After a sync at T, the next request goes out at T+61, and LastRefreshStamp moves forward
        // so that no further request is sent before another 61 ticks.
        if (nowUTCTime - LastRefreshStamp > 60)
        {
            SendCGGetServerTimeReq();
            LastRefreshStamp = nowUTCTime;
        }
    }

    public uint GetLastLoadTime()//在登录界面需要
    {
        return lastLoadTime;
    }

    public uint GetNowTime()
    {
        return (uint)nowUTCTime;
    }
    public uint GetZeroStamp(uint timeStamp)
    {
        //访问时间戳转成时间格式
        double t = double.Parse(timeStamp.ToString());
        DateTime dt = DateTime.MinValue;
        // 2014/03/20 00:00:00
        dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(t);
        // 2014/03/20 00:00:01
        DateTime _DateTime = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 1);

        // Takes the local date of timeStamp at 00:00:01, counts its seconds from 1970 and
        // subtracts nowTimeZone hours; a zone of 8 takes off 28800.
        return (uint)((_DateTime.Ticks - timeStamp1970.Ticks) / 10000000 - nowTimeZone * 60 * 60); // 1970时间到现在相差的秒数
    }
    private static DateTime timeStamp1970 = new DateTime(1970, 1, 1);//原来的时间戳，从1970年1月1日到现在的时间
    public static DateTime ConvertIntDateTime(uint timeStamp)
    {
        //访问时间戳转成时间格式
        double t = double.Parse(timeStamp.ToString());
        DateTime dt;
        // 2014/03/20 00:00:00
        dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(t);
        return dt;
    }

    public int GetZoneValue()
    {
        int timeZone = TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).Hours;
        // Server zone minus the device's current UTC offset in hours; a server at 8 and a device
        // at UTC+1 give 7.
        int delta = nowTimeZone - timeZone;
        return delta;
    }
}
