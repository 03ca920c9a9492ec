/*
 * Holds a player's client-side state: role variables in RolePropertiesTransfer, a Formation of
 * placed warriors, and Bags keyed by bag type. Server messages come in through
 * SetAllPropersTransfer, SetBags and SetFormation, which unpack protobuf data into these stores.
 * Getters then read the stores, and timed, daily and daily-timing variables are projected forward
 * to the current LocalServerTimeManager time as they are read. Warrior cards of every disposition
 * live in the WarriorCards bag, keyed by template id, while the formation maps only positions to
 * template ids, so every formation lookup ends in that bag. Equipment and skills on a card are
 * copied into the Equips and Skills bags, tagged with the card's template id, and are removed by
 * that id when the card leaves; several methods act on HeroData.Instance rather than on this
 * instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerInfoBase
{
    /// <summary>
    /// Role variables grouped by kind, each dictionary keyed by its own enum. An absent key means
    /// the variable was never received, and most getters below then return 0, string.Empty or null
    /// instead of throwing.
    /// </summary>
    [Serializable]
    public class RolePropertiesTransfer	//RoleProperties属性 存在内存中的角色属性数据
    {
        /// <summary>
        /// Plain integer variables. The getter reads 0 for an absent key, so an unset currency and
        /// a zero balance look the same to callers.
        /// </summary>
        public Dictionary<data.ERoleIntVars, UInt32> m_IntRoleVar;
        public Dictionary<data.ERoleStringVars, string> m_StringRoleVar;
        /// <summary>
        /// Value and limit pairs. Whole entries are added or replaced by
        /// ChangeLimitIntRoleVarInRolePropertiesTransfer; the Num setter can only update m_Val of
        /// an entry that already exists.
        /// </summary>
        public Dictionary<data.ERoleLimitedIntVars, LimitIntRoleVar> m_LimitedIntRoleVar;
        /// <summary>
        /// Stored as last received or last written back. Readers add the recovery since
        /// m_LastRecoverTimestamp when they read; nothing here updates these entries on a timer.
        /// </summary>
        public Dictionary<data.ERoleTimedRecoverVars, TimeRoleVar> m_TimedRoleVar;
        /// <summary>
        /// Stored as received. GetDailyRoleVarInRolePropertiesTransfer reads m_Val as 0 once a
        /// reset point has passed since m_LastResetTimestamp, without changing the stored entry.
        /// </summary>
        public Dictionary<data.ERoleDailyVars, DailyRoleVar> m_DailyRoleVar;
        /// <summary>
        /// Protobuf records kept as received. GetDailyTimingRecoverVar refills val on read once the
        /// configured daily time of day has passed since recover_timestamp.
        /// </summary>
        public Dictionary<data.ERoleDailyTimingRecoverVars, data.PBDailyTimingRecoverVar> m_DailyTimingRecoverVar;
        /// <summary>
        /// Timing reward info by reward type. GetRoleTimingReward returns null for a type that was
        /// never set.
        /// </summary>
        public Dictionary<data.ETimingRewardType, data.PBSingleTimingRewardInfo> m_TimingReward;

        public RolePropertiesTransfer()
        {
            m_IntRoleVar = new Dictionary<data.ERoleIntVars, UInt32>();
            m_StringRoleVar = new Dictionary<data.ERoleStringVars, string>();
            m_LimitedIntRoleVar = new Dictionary<data.ERoleLimitedIntVars, LimitIntRoleVar>();
            m_TimedRoleVar = new Dictionary<data.ERoleTimedRecoverVars, TimeRoleVar>();
            m_DailyRoleVar = new Dictionary<data.ERoleDailyVars, DailyRoleVar>();
            m_DailyTimingRecoverVar = new Dictionary<data.ERoleDailyTimingRecoverVars, data.PBDailyTimingRecoverVar>();
            m_TimingReward = new Dictionary<data.ETimingRewardType, data.PBSingleTimingRewardInfo>();
        }

        /// <summary>
        /// A value that regains the config's Value units every config interval seconds, up to
        /// m_Max. The stored m_Current is only correct as of m_LastRecoverTimestamp; the current
        /// amount must be computed from the elapsed time.
        /// </summary>
        public class TimeRoleVar
        {
            public uint m_Max = 0;
            public uint m_Current = 0;
            public uint m_LastRecoverTimestamp = 0;//最后一次记录时间戳
        }

        public class LimitIntRoleVar
        {
            /// <summary>
            /// Copied from PBLimitedIntRoleVar.limit in SetAllPropersTransfer; the setters here
            /// store it without comparing it to m_Val.
            /// </summary>
            public uint m_Limit = 0;
            public uint m_Val = 0;
        }

        public class DailyRoleVar//所谓的dailyvar可以存 上次领取时间戳 和 VIP每日礼包领取状态
        {
            /// <summary>
            /// Time of the last reset. It is compared through GetZeroStamp with the current time to
            /// decide whether m_Val still belongs to the current period.
            /// </summary>
            public uint m_LastResetTimestamp = 0;
            public uint m_Val = 0;
        }
    }

    /// <summary>
    /// Set in the constructor and not reassigned in this class. The formation methods still return
    /// early when it is null.
    /// </summary>
    protected Formation m_Formation = null;


    /// <summary>
    /// 这样对应关系 整个PlayerInfoBase.cs 所有action以此为一个最基础的一个变调，于是
    ///  public uint GetRoleGold()
    ///  public uint GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars va)
    ///  public void ChangeRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars va, uint num)
    ///  public string GetRoleStringVarsInRolePropertiesTransfer(data.ERoleStringVars va)
    ///  public void ChangeRoleStringVarsInRolePropertiesTransfer(data.ERoleStringVars type, string val)
    ///  public data.PBSingleTimingRewardInfo GetRoleTimingReward(data.ETimingRewardType type)
    ///  public void SetRoleTimingReward(data.ETimingRewardType type, data.PBSingleTimingRewardInfo info)
    ///  public void ChangeLimitIntRoleVarInRolePropertiesTransfer(data.ERoleLimitedIntVars va, LimitIntRoleVar lim)
    ///  public void ChangeLimitIntRoleVarInRolePropertiesTransferNum(data.ERoleLimitedIntVars va, uint num)
    ///  public TimeRoleVar GetTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars va)
    ///  public uint GetTimedRoleVarInRolePropertiesTransferCur(data.ERoleTimedRecoverVars va)
    ///  public uint GetTimedRoleVarInRolePropertiesTransferLastRecTstp(data.ERoleTimedRecoverVars va)
    ///  public uint GetTimedRoleVarInRolePropertiesTransferMax(data.ERoleTimedRecoverVars va)
    ///  public void ChangeTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars va, TimeRoleVar tr)
    ///  public void ChangeTimedRoleVarInRolePropertiesTransferCur(data.ERoleTimedRecoverVars va, uint val)
    ///  public void ChangeTimedRoleVarInRolePropertiesTransferLastRecTstp(data.ERoleTimedRecoverVars va, uint Timestamp)
    ///  public DailyRoleVar GetDailyRoleVarInRolePropertiesTransfer(data.ERoleDailyVars va)
    ///  public uint GetDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars va)
    ///  public uint GetDailyRoleVarInRolePropertiesTransferLastRecTstp(data.ERoleDailyVars va)
    ///  public void ChangeDailyRoleVarInRolePropertiesTransfer(data.ERoleDailyVars va, DailyRoleVar drv)
    ///  public void ChangeDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars va, uint val)
    ///  public RolePropertiesTransfer GetAllPropersTreansfer()
    ///  public void SetAllPropersTransfer(data.PBRoleProperties properties)
    ///  public uint GetValByConsumptionType(data.EConsumptionParams type)
    ///  public data.PBDailyTimingRecoverVar GetDailyTimingRecoverVar(data.ERoleDailyTimingRecoverVars type)
    ///  public void SetDailyTimingRecoverVar(data.ERoleDailyTimingRecoverVars type, data.PBDailyTimingRecoverVar val)
    /// </summary>
    protected RolePropertiesTransfer m_RolePropertiesTransfer = new RolePropertiesTransfer();

    /// <summary>
    /// Bags keyed by the numeric EBagType value. GetBagByType creates an entry the first time a
    /// type is asked for.
    /// </summary>
    protected Dictionary<uint, Bag> m_Bags = new Dictionary<uint, Bag>();

    public PlayerInfoBase()
    {
        // The formation receives this player. Its maps hold template ids only, and the methods
        // below resolve those ids to warriors through the WarriorCards bag.
        m_Formation = new Formation(this);
    }

    public uint GetRoleGold()
    {
        // Total gold is paid gold plus free gold; for example 120 + 30 gives 150. An absent
        // variable counts as 0, and the uint sum wraps if it passes uint.MaxValue.
        return GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold) + GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Free_Gold);
    }
    public uint GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars va)
    {
        // A missing key yields 0 instead of throwing, so callers cannot tell an unset value from a
        // real 0.
        if(m_RolePropertiesTransfer.m_IntRoleVar.ContainsKey(va))
        {
            return m_RolePropertiesTransfer.m_IntRoleVar[va];
        }
        return 0;
    }
    public void ChangeRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars va,uint num)
    {
        // Upsert: overwrites the value for an existing key, otherwise adds the key.
        if (m_RolePropertiesTransfer.m_IntRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_IntRoleVar[va] = num;
        else
            m_RolePropertiesTransfer.m_IntRoleVar.Add(va, num);
    }
    /// <summary>
    /// StringVar属性 
    /// </summary>
    /// <param name="va"></param>
    /// <returns></returns>
    public string GetRoleStringVarsInRolePropertiesTransfer(data.ERoleStringVars va)
    {
        // An absent key yields string.Empty; a stored value, whatever it is, is returned as is.
        if(m_RolePropertiesTransfer.m_StringRoleVar.ContainsKey(va))
        {
            return m_RolePropertiesTransfer.m_StringRoleVar[va];
        }
        return string.Empty;
    }
    public void ChangeRoleStringVarsInRolePropertiesTransfer(data.ERoleStringVars type, string val)
    {
        // Indexer assignment adds or overwrites, so this is an upsert like the integer setter.
        m_RolePropertiesTransfer.m_StringRoleVar[type] = val;
    }
    public data.PBSingleTimingRewardInfo GetRoleTimingReward(data.ETimingRewardType type)
    {
        // Returns null for an absent type, so callers must check the result before reading its
        // fields.
        if (!m_RolePropertiesTransfer.m_TimingReward.ContainsKey(type))
        {
            return null;
        }
        return m_RolePropertiesTransfer.m_TimingReward[type];
    }
    public void SetRoleTimingReward(data.ETimingRewardType type, data.PBSingleTimingRewardInfo info)
    {
        // Stores the reference given as an upsert, so later changes the caller makes to info show
        // up in the stored entry.
        m_RolePropertiesTransfer.m_TimingReward[type] = info;
    }
    /// <summary>
    /// LimitedIntRoleVar属性
    /// </summary>
    /// <param name="va"></param>
    /// <param name="lim"></param>
    public void ChangeLimitIntRoleVarInRolePropertiesTransfer(data.ERoleLimitedIntVars va, RolePropertiesTransfer.LimitIntRoleVar lim)
    {
        // Stores the given object itself, so later changes made through lim also change the stored
        // entry.
        if (m_RolePropertiesTransfer.m_LimitedIntRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_LimitedIntRoleVar[va] = lim;
        else
            m_RolePropertiesTransfer.m_LimitedIntRoleVar.Add(va, lim);
    }
    public void ChangeLimitIntRoleVarInRolePropertiesTransferNum(data.ERoleLimitedIntVars va,uint num)
    {
        // Only updates an existing entry. An absent key is logged and not created, so the whole
        // entry must be set first, for example by SetAllPropersTransfer.
        if (m_RolePropertiesTransfer.m_LimitedIntRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_LimitedIntRoleVar[va].m_Val = num;
        else
            Debug.LogError("can not find key:" + va.ToString());
    }
    /// <summary>
    /// TimedRoleVar属性
    /// </summary>
    /// <param name="va"></param>
    /// <returns></returns>
    public RolePropertiesTransfer.TimeRoleVar GetTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars va)
    {
        // Returns a projected copy: whole recovery ticks that have passed since
        // m_LastRecoverTimestamp are added to m_Current, up to m_Max. The stored entry is left
        // unchanged, and an absent key gives null.
        if (m_RolePropertiesTransfer.m_TimedRoleVar.ContainsKey(va))
        {
            RolePropertiesTransfer.TimeRoleVar tRVar = m_RolePropertiesTransfer.m_TimedRoleVar[va];
            // Works on a copy so that a read never changes stored state.
            // GetTimedRoleVarInRolePropertiesTransferCur writes the copy back when the projection
            // should be kept.
            RolePropertiesTransfer.TimeRoleVar tRVarCopy = new RolePropertiesTransfer.TimeRoleVar();//run time calc
            tRVarCopy.m_Current = tRVar.m_Current;
            tRVarCopy.m_Max = tRVar.m_Max;
            tRVarCopy.m_LastRecoverTimestamp = tRVar.m_LastRecoverTimestamp;

            // Elapsed seconds since the last recovery. A stored stamp later than now gives 0
            // instead of the huge value a wrapped uint subtraction would produce.
            uint interval = LocalServerTimeManager.Instance.GetNowTime() > tRVarCopy.m_LastRecoverTimestamp ? LocalServerTimeManager.Instance.GetNowTime() - tRVarCopy.m_LastRecoverTimestamp : 0;
            // The config entry for this variable, looked up by its enum value, supplies interval
            // (seconds per tick) and Value (units gained per tick).
            TimedvarssettingsBase tvSettingB = ConfigInstance.Instance().GetTimedvarsseting((uint)va);
            // Integer division counts only whole ticks. Example: interval 300, Value 1 and 1000
            // seconds elapsed give 1000 / 300 = 3 ticks, so valInc is 3.
            uint valInc = interval / tvSettingB.interval * tvSettingB.Value;
            // At or above the max nothing recovers, and the timestamp keeps its stored value.
            if (tRVarCopy.m_Current < tRVarCopy.m_Max)
            {
                // Compares the gain with the room left below the max. The subtraction cannot wrap
                // here because m_Current < m_Max.
                if (valInc <= tRVarCopy.m_Max - tRVarCopy.m_Current)
                {
                    tRVarCopy.m_Current = tRVarCopy.m_Current + valInc;
                    // Advances the stamp by whole ticks only, so a partial tick carries over.
                    // Example: stamp 1000, 1000 seconds elapsed, interval 300 gives 1000 + 1000 -
                    // 100 = 1900, and the 100 seconds after 1900 count toward the next tick.
                    tRVarCopy.m_LastRecoverTimestamp = tRVarCopy.m_LastRecoverTimestamp + interval - interval % tvSettingB.interval;
                }
                else
                {
                    // The gain would pass the max, so it is clamped to the units actually missing.
                    // Example: max 100, current 98 and valInc 3 give valInc 2 and current 100.
                    valInc = tRVarCopy.m_Max - tRVarCopy.m_Current;
                    tRVarCopy.m_Current = tRVarCopy.m_Max;
                    // The stamp moves forward by the number of ticks needed to fill the gap,
                    // rounded up. Example with interval 300: Value 1 and a gap of 2 give 2 ticks,
                    // or 600 seconds; Value 2 and a gap of 3 give 3 / 2 + 1 = 2 ticks.
                    if (valInc % tvSettingB.Value == 0)
                        interval = valInc / tvSettingB.Value * tvSettingB.interval;
                    else
                        interval = (valInc / tvSettingB.Value + 1) * tvSettingB.interval;
                    // Continuing the example, a stamp of 1000 plus 600 seconds becomes 1600, the
                    // moment the max was reached.
                    tRVarCopy.m_LastRecoverTimestamp = tRVarCopy.m_LastRecoverTimestamp + interval;
                }
            }

            return tRVarCopy;
        }

        // An absent key gives null, not a zeroed object.
        return null;
    }
    /// <summary>
    /// Returns the recovered current value and also keeps the projection in the stored dictionary.
    /// An absent key gives 0.
    /// </summary>
    public uint GetTimedRoleVarInRolePropertiesTransferCur(data.ERoleTimedRecoverVars va)
    {
        if(m_RolePropertiesTransfer.m_TimedRoleVar.ContainsKey(va))
        {
            // Writing back replaces the stored object with the projected copy, so the stored
            // current value and stamp are brought up to now and the object stored before is no
            // longer in the dictionary.
            m_RolePropertiesTransfer.m_TimedRoleVar[va] = GetTimedRoleVarInRolePropertiesTransfer(va);
            return m_RolePropertiesTransfer.m_TimedRoleVar[va].m_Current;
        }
        return 0;
    }
    public uint GetTimedRoleVarInRolePropertiesTransferLastRecTstp(data.ERoleTimedRecoverVars va)
    {
        if(m_RolePropertiesTransfer.m_TimedRoleVar.ContainsKey(va))
        {
            // Returns the stored stamp with no projection. It reflects recovery up to now only
            // after GetTimedRoleVarInRolePropertiesTransferCur has run.
            return m_RolePropertiesTransfer.m_TimedRoleVar[va].m_LastRecoverTimestamp;
        }
        return 0;
    }
    public uint GetTimedRoleVarInRolePropertiesTransferMax(data.ERoleTimedRecoverVars va)
    {
        if (m_RolePropertiesTransfer.m_TimedRoleVar.ContainsKey(va))
        {
            // Recovery never changes the max, so the stored value is returned without projection.
            return m_RolePropertiesTransfer.m_TimedRoleVar[va].m_Max;
        }
        return 0;
    }
    public void ChangeTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars va, RolePropertiesTransfer.TimeRoleVar tr)
    {
        // Upsert that stores the given object by reference. SetAllPropersTransfer uses it to load
        // server values.
        if (m_RolePropertiesTransfer.m_TimedRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_TimedRoleVar[va] = tr;
        else
            m_RolePropertiesTransfer.m_TimedRoleVar.Add(va, tr);
    }
    public void ChangeTimedRoleVarInRolePropertiesTransferCur(data.ERoleTimedRecoverVars va, uint val)
    {
        // Sets only m_Current and leaves m_LastRecoverTimestamp as it was, so the next projection
        // counts ticks from that old stamp. An absent key is logged and not created.
        if (m_RolePropertiesTransfer.m_TimedRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_TimedRoleVar[va].m_Current = val;
        else
            Debug.LogError("can not find key:" + va.ToString());
    }
    public void ChangeTimedRoleVarInRolePropertiesTransferLastRecTstp(data.ERoleTimedRecoverVars va, uint Timestamp)
    {
        // Sets only the stamp. An absent key is logged and not created.
        if (m_RolePropertiesTransfer.m_TimedRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_TimedRoleVar[va].m_LastRecoverTimestamp = Timestamp;
        else
            Debug.LogError("can not find key:" + va.ToString());
    }
    /// <summary>
    /// DailyRoleVar属性
    /// </summary>
    /// <param name="va"></param>
    /// <returns></returns>
    public RolePropertiesTransfer.DailyRoleVar GetDailyRoleVarInRolePropertiesTransfer(data.ERoleDailyVars va)
    {
        // Returns a copy whose m_Val reads as 0, with its stamp moved to now, when a reset point
        // has passed since the stored reset time. The stored entry is not changed, and an absent
        // key gives null.
        if(m_RolePropertiesTransfer.m_DailyRoleVar.ContainsKey(va))
        {
            RolePropertiesTransfer.DailyRoleVar drVal = new RolePropertiesTransfer.DailyRoleVar();
            RolePropertiesTransfer.DailyRoleVar drVal1 = m_RolePropertiesTransfer.m_DailyRoleVar[va];
            drVal.m_LastResetTimestamp = drVal1.m_LastResetTimestamp;
            drVal.m_Val = drVal1.m_Val;
            // Both times are mapped through GetZeroStamp, the base that the daily timing code
            // below adds hours and minutes to. A smaller value for the stored stamp than for now
            // means a reset point lies between them.
            uint timestampHolder = LocalServerTimeManager.Instance.GetZeroStamp(drVal.m_LastResetTimestamp);
            uint currentTimestamp = LocalServerTimeManager.Instance.GetNowTime();
            uint currentTimestampHolder = LocalServerTimeManager.Instance.GetZeroStamp(currentTimestamp);
            if(timestampHolder < currentTimestampHolder)
            {
                drVal.m_LastResetTimestamp = currentTimestamp;
                drVal.m_Val = 0;
            }
            return drVal;
        }

        return null;
    }

    public uint GetDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars va)
    {
        // Reads through the projecting getter, so a value from an earlier period reads as 0 even
        // while the stored entry still holds it.
        RolePropertiesTransfer.DailyRoleVar drVal = GetDailyRoleVarInRolePropertiesTransfer(va);
        if(drVal != null)
        {
            return drVal.m_Val;
        }
        return 0;
    }

    public uint GetDailyRoleVarInRolePropertiesTransferLastRecTstp(data.ERoleDailyVars va)
    {
        if(m_RolePropertiesTransfer.m_DailyRoleVar.ContainsKey(va))
        {
            // The raw stored stamp, with no projection. It can be older than the stamp
            // GetDailyRoleVarInRolePropertiesTransfer reports for the same key.
            return m_RolePropertiesTransfer.m_DailyRoleVar[va].m_LastResetTimestamp;
        }
        return 0;
    }

    public void ChangeDailyRoleVarInRolePropertiesTransfer(data.ERoleDailyVars va, RolePropertiesTransfer.DailyRoleVar drv)
    {
        // Upsert by reference, used by SetAllPropersTransfer.
        if (m_RolePropertiesTransfer.m_DailyRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_DailyRoleVar[va] = drv;
        else
            m_RolePropertiesTransfer.m_DailyRoleVar.Add(va, drv);
    }
    public void ChangeDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars va, uint val)
    {
        // An absent key is ignored without logging. The stored m_LastResetTimestamp is not
        // touched, so a value written into an entry whose reset stamp is from an earlier period
        // still reads back as 0 through the projecting getter.
        if (m_RolePropertiesTransfer.m_DailyRoleVar.ContainsKey(va))
            m_RolePropertiesTransfer.m_DailyRoleVar[va].m_Val = val;
    }

    public RolePropertiesTransfer GetAllPropersTreansfer()
    {
        // Returns the properties of HeroData.Instance, not of this instance.
        return HeroData.Instance.m_RolePropertiesTransfer;
    }

    public void SetAllPropersTransfer(data.PBRoleProperties properties)
    {
        // Null input is ignored. Otherwise each list is unpacked into HeroData.Instance, not this
        // instance, through the upsert setters, so variables missing from the message keep their
        // previous values.
        if (null == properties)
        {
            return;
        }

        for (int i = 0; i < properties.int_vars.Count; ++i)
        {
            data.PBIntRoleVar pbInt = properties.int_vars[i];
            // Protobuf ids are cast straight to the enum; an id with no named member is still
            // stored under its numeric value.
            HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer((data.ERoleIntVars)pbInt.id, pbInt.val);
        }

        for (int i = 0; i < properties.str_vars.Count; ++i)
        {
            data.PBStringRoleVar pbString = properties.str_vars[i];
            HeroData.Instance.ChangeRoleStringVarsInRolePropertiesTransfer((data.ERoleStringVars)pbString.id, pbString.val);
        }

        for (int i = 0; i < properties.daily_vars.Count; ++i)
        {
            data.PBDailyRoleVar pbDailyVar = properties.daily_vars[i];
            // A fresh object for each entry, so stored entries never share instances with one
            // another.
            RolePropertiesTransfer.DailyRoleVar drvar = new RolePropertiesTransfer.DailyRoleVar();
            drvar.m_Val = pbDailyVar.val;
            drvar.m_LastResetTimestamp = pbDailyVar.last_reset_timestamp;
            HeroData.Instance.ChangeDailyRoleVarInRolePropertiesTransfer((data.ERoleDailyVars)pbDailyVar.id, drvar);
        }

        for (int i = 0; i < properties.daily_timing_recover_vars.Count; ++i)
        {
            data.PBDailyTimingRecoverVar pbDailyRecoverVar = properties.daily_timing_recover_vars[i];
            // The protobuf record itself is stored, not a copy of it.
            HeroData.Instance.SetDailyTimingRecoverVar((data.ERoleDailyTimingRecoverVars)pbDailyRecoverVar.id, pbDailyRecoverVar);
        }

        for(int i = 0; i < properties.limited_int_vars.Count; ++i)
        {
            data.PBLimitedIntRoleVar pbLimIntRoleVar = properties.limited_int_vars[i];
            RolePropertiesTransfer.LimitIntRoleVar liRVarVal = new RolePropertiesTransfer.LimitIntRoleVar();
            liRVarVal.m_Limit = pbLimIntRoleVar.limit;
            liRVarVal.m_Val = pbLimIntRoleVar.val;
            HeroData.Instance.ChangeLimitIntRoleVarInRolePropertiesTransfer((data.ERoleLimitedIntVars)pbLimIntRoleVar.id, liRVarVal);
        }

        for(int i = 0; i < properties.timed_vars.Count; ++i)
        {
            data.PBTimedRoleVar pbTimedRoleVar = properties.timed_vars[i];
            // The timestamp is kept as sent; any recovery since then is added when the value is
            // read.
            RolePropertiesTransfer.TimeRoleVar tRVal = new RolePropertiesTransfer.TimeRoleVar();
            tRVal.m_Current = pbTimedRoleVar.current_val;
            tRVal.m_LastRecoverTimestamp = pbTimedRoleVar.last_recover_timestamp;
            tRVal.m_Max = pbTimedRoleVar.max_val;
            HeroData.Instance.ChangeTimedRoleVarInRolePropertiesTransfer((data.ERoleTimedRecoverVars)pbTimedRoleVar.id, tRVal);
        }
    }

    public uint GetValByConsumptionType(data.EConsumptionParams type)
    {
        // Maps a consumption parameter to the player's current amount of it. The value stays 0 for
        // CP_FightStar and for any type without a case.
        uint val = 0;
        switch (type)
        {
            case data.EConsumptionParams.CP_Wisdom:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Wisdom);
                }
                break;
            case data.EConsumptionParams.CP_AuthenticAir:
                {
                    // This label reads the RV_TIMED_AuthenticAir timed var. The result would be a null reference
                    // if RV_TIMED_AuthenticAir has never been set, because the getter returns null for missing
                    // keys.
                    val = GetTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars.RV_TIMED_AuthenticAir).m_Current;
                }
                break;
            case data.EConsumptionParams.CP_ActionForce:
                {
                    // Same as above for RV_TIMED_ActionForce: a missing key throws.
                    val = GetTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars.RV_TIMED_ActionForce).m_Current;
                }
                break;
            case data.EConsumptionParams.CP_Prestige:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Prestige);
                }
                break;
            case data.EConsumptionParams.CP_LoginDays:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_LoginDays);
                }
                break;
            case data.EConsumptionParams.CP_Gold:
                {
                    // Reads only paid gold, unlike GetRoleGold, which adds free gold.
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold);
                }
                break;
            case data.EConsumptionParams.CP_Level:
                {
                    // The hero level comes from the hero warrior's int props and is 0 when no hero
                    // card is found.
                    val = HeroLevel;
                }
                break;
            case data.EConsumptionParams.CP_Coin:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin);
                }
                break;
            case data.EConsumptionParams.CP_VIPLevel:
                {
                    // The VIP level comes from ConfigInstance, not from the role variables.
                    val = ConfigInstance.Instance().GetMyVIPLV();
                }
                break;
            case data.EConsumptionParams.CP_IntensifyPoints:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_IntensifyPoints);
                }
                break;
            case data.EConsumptionParams.CP_BlueGem:
                {
                    val = this.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_BlueGem);
                }
                break;
            case data.EConsumptionParams.CP_PurpleGem:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_PurpleGem);
                }
                break;
            case data.EConsumptionParams.CP_OrangeGem:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_OrangeGem);
                }
                break;
            // CP_FightStar always yields 0.
            case data.EConsumptionParams.CP_FightStar:
                {

                }
                break;
            case data.EConsumptionParams.CP_SoulStone:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_SoulStone);
                }
                break;
            case data.EConsumptionParams.CP_Achievement:
                {
                    val = GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Achievement);
                }
                break;
            default:
                // An unknown type is logged at info level and gives 0.
                Debug.Log("unknown consumption type:" + type.ToString());
                break;
        }

        return val;
    }

    public data.PBDailyTimingRecoverVar GetDailyTimingRecoverVar(data.ERoleDailyTimingRecoverVars type)
    {
        // The fallback returned for an absent type or an absent setting has val 0, stamp 0 and its
        // id set from the type.
        data.PBDailyTimingRecoverVar defaultVar = new data.PBDailyTimingRecoverVar();
        defaultVar.id = (uint)type;
        defaultVar.recover_timestamp = 0;
        defaultVar.val = 0;
        if (!m_RolePropertiesTransfer.m_DailyTimingRecoverVar.ContainsKey(type))
        {
            return defaultVar;
        }

        //深拷贝 this.m_RolePropertiesTransfer.m_DailyTimingRecoverVar[type];
        data.PBDailyTimingRecoverVar d3 = new data.PBDailyTimingRecoverVar();
        // The three fields are copied so that projecting never modifies the stored record.
        data.PBDailyTimingRecoverVar tmp = this.m_RolePropertiesTransfer.m_DailyTimingRecoverVar[type];
        d3.id = tmp.id;
        d3.recover_timestamp = tmp.recover_timestamp;
        d3.val = tmp.val;

        uint nowInt = LocalServerTimeManager.Instance.GetNowTime();
        DateTime now = LocalServerTimeManager.ConvertIntDateTime(nowInt);

        // The setting in effect at the current time, looked up by type and time. A null result
        // gives the default with val 0, even if a stored value exists.
        TimingVarSettingsBase currentSetting = ConfigInstance.Instance().GetLastTimingVarSettingVal((uint)type, nowInt);
        if (null == currentSetting)
        {
            return defaultVar;
        }

        uint nowHour = (uint)now.Hour;
        uint nowMinute = (uint)now.Minute;
        uint lastTimestamp = 0;

        // Finds the most recent occurrence of the configured hour:minute. Example: with a setting
        // of 12:00, a time of 09:30 is before it, so the last occurrence is yesterday at 12:00,
        // zero stamp - 86400 + 43200; at 14:00 it is today at 12:00, zero stamp + 43200.
        if (nowHour < currentSetting.timeStamp.hour|| (nowHour == currentSetting.timeStamp.hour && nowMinute < currentSetting.timeStamp.minute))
        {
            //time stamp is 昨天的x点
            lastTimestamp = LocalServerTimeManager.Instance.GetZeroStamp(nowInt) - 1 * 24 * 3600 + currentSetting.timeStamp.hour * 3600 + currentSetting.timeStamp.minute * 60;
        }
        else
        {
            //time stamp is 今天的x点
            lastTimestamp = LocalServerTimeManager.Instance.GetZeroStamp(nowInt) + currentSetting.timeStamp.hour * 3600 + currentSetting.timeStamp.minute * 60;
        }

        // The stored recovery time is before that occurrence, so a refill is due: val becomes the
        // configured recoverVal, replacing the old value rather than adding to it, and the stamp
        // becomes now. Only the returned copy changes; storing it goes through
        // SetDailyTimingRecoverVar.
        if (lastTimestamp > d3.recover_timestamp)
        {
            d3.val = currentSetting.recoverVal;
            d3.recover_timestamp = nowInt;
        }

        return d3;
    }
    public void SetDailyTimingRecoverVar(data.ERoleDailyTimingRecoverVars type, data.PBDailyTimingRecoverVar val)
    {
        // Stores the record by reference as an upsert.
        this.m_RolePropertiesTransfer.m_DailyTimingRecoverVar[type] = val;
    }

    public void SetFormation(data.PBFormation inputFormation)	
    {
        // The formation maps are set first. Each warrior in the message is then wrapped, tagged
        // Fight or Element with its position, and added to the WarriorCards bag, and its equipment
        // and skills are copied into their bags. SetBags clears the WarriorCards bag, so calling
        // it after this removes these cards.
        this.m_Formation.SetDataWithPBFormation(inputFormation);

        Bag fightWarriorBag = this.GetBagByType(data.EBagType.BagType_WarriorCards);

        {
            data.PBBaseWarrior pbBaseWarrior = inputFormation.hero.hero.base_warrior;
            WrapWarrior wWarrior = new WrapWarrior(this);
            wWarrior.disposition = EWhereWarriorGo.EWWG_Fight;
            wWarrior.pos = inputFormation.hero.pos;
            // The true flag marks the hero card; the other cards below are created with false.
            Warrior warrior = Warrior.CreateWarriorFromPBWarrior(pbBaseWarrior, true);
            wWarrior.warrior = warrior;
            fightWarriorBag.Add(wWarrior);

            // Copies the hero's equipment and skills into their bags, tagged with the hero's
            // template id.
            this.GetItemsFromWarrior(pbBaseWarrior);
        }

        for (int i = 0; i < inputFormation.fight_cards.Count; ++i)
        {
            data.PBBaseWarrior pbBaseWarrior = inputFormation.fight_cards[i].card.base_warrior;
            Warrior warrior = Warrior.CreateWarriorFromPBWarrior(pbBaseWarrior, false);
            WrapWarrior wWarrior = new WrapWarrior(this);
            wWarrior.warrior = warrior;
            wWarrior.disposition = EWhereWarriorGo.EWWG_Fight;
            wWarrior.pos = inputFormation.fight_cards[i].pos;
            fightWarriorBag.Add(wWarrior);

            this.GetItemsFromWarrior(pbBaseWarrior);
        }

        for (int i = 0; i < inputFormation.five_element_cards.Count; ++i)
        {
            data.PBBaseWarrior pbBaseWarrior = inputFormation.five_element_cards[i].card.base_warrior;
            Warrior warrior = Warrior.CreateWarriorFromPBWarrior(pbBaseWarrior, false);
            WrapWarrior wWarrior = new WrapWarrior(this);
            wWarrior.warrior = warrior;
            // Element cards share the WarriorCards bag with fight cards and differ only in
            // disposition and position.
            wWarrior.disposition = EWhereWarriorGo.EWWG_Element;
            wWarrior.pos = inputFormation.five_element_cards[i].pos;
            fightWarriorBag.Add(wWarrior);

            this.GetItemsFromWarrior(pbBaseWarrior);
        }
    }

    public uint HeroLevel
    {
        get
        {
            // Read through GetHeroIntProp, which gives 0 when no hero is found.
            return GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level);
        }
    }

    public string HeroName
    {
        get
        {
            return GetHeroStringProp(data.EWarriorStringProps.WarriorStringProps_Nick);
        }
        set
        {
            // The setter writes straight into the hero warrior's string props; unlike the getter,
            // it does not check the formation or the bag first.
            Warrior warrior = this.GetHeroWarrior().warrior;
            warrior.stringProps[data.EWarriorStringProps.WarriorStringProps_Nick] = value;
        }
    }

    public string HeroIcon
    {
        get
        {
            return GetHeroStringProp(data.EWarriorStringProps.WarriorStringProps_Icon);
        }
        set
        {
            Warrior warrior = this.GetHeroWarrior().warrior;
            warrior.stringProps[data.EWarriorStringProps.WarriorStringProps_Icon] = value;
        }
    }

    public string HeroNotCheckedIcon
    {
        get
        {
            return GetHeroStringProp(data.EWarriorStringProps.WarriorStringProps_NotCheckedIcon);
        }
        set
        {
            Warrior warrior = this.GetHeroWarrior().warrior;
            warrior.stringProps[data.EWarriorStringProps.WarriorStringProps_NotCheckedIcon] = value;
        }
    }

    public uint GetHeroIntProp(data.EWarriorIntProps type)
    {
        // These guards cover a null formation and a hero template id that is missing from the
        // card bag.
        if (m_Formation == null || GetWarriorById(m_Formation.GetHeroWarriorTemplateId()) == null)
        {
            return 0;
        }

        // This line is reached only after the hero id has been found in the bag, so this lookup
        // finds that same wrapper.
        Warrior warrior = this.GetHeroWarrior().warrior;
        if (warrior == null)
        {
            return 0;
        }

        // A property the hero does not have gives 0.
        if (!warrior.intProps.ContainsKey(type))
        {
            return 0;
        }

        return warrior.intProps[type];
    }

    public string GetHeroStringProp(data.EWarriorStringProps type)
    {
        // Same guards as GetHeroIntProp; each missing step gives string.Empty.
        if (m_Formation == null || GetWarriorById(m_Formation.GetHeroWarriorTemplateId()) == null)
        {
            return string.Empty;
        }

        Warrior warrior = this.GetHeroWarrior().warrior;
        if (warrior == null)
        {
            return string.Empty;
        }

        if (!warrior.stringProps.ContainsKey(type))
        {
            return string.Empty;
        }

        return warrior.stringProps[type];
    }

    public Formation GetFormation()
    {
        return this.m_Formation;
    }

    public WrapWarrior GetFightWarriorByPos(uint pos)
    {
        if (m_Formation == null)
        {
            return null;
        }

        // The formation maps pos to a template id, and that id keys the wrapper in the card bag.
        var fightWarBag = (this.GetBagByType(data.EBagType.BagType_WarriorCards)).warriorCards;
        return fightWarBag[m_Formation.GetFightWarriorTemplateIdByPos(pos)];
    }

    /// <summary>
    /// 返回从小到大排序的从位 应的 WrapWarrior
    /// </summary>
    /// <returns></returns>
    public List<WrapWarrior> GetFightWarriors()
    {
        // fightWarriors maps position to template id. Sorting the keys makes the result run from
        // the lowest position up. The hero is included, because ChangeHeroWarrior keeps its id at
        // heroPos in this same map.
        List<uint> keyList = new List<uint>(this.m_Formation.fightWarriors.Keys);
        keyList.Sort(SortPos);
        List<WrapWarrior> warriors = new List<WrapWarrior>();
        for(int i = 0; i < keyList.Count; ++i)
        {
            uint id = this.m_Formation.fightWarriors[keyList[i]];
            WrapWarrior w = this.GetBagByType(data.EBagType.BagType_WarriorCards).GetWrapWarrior(id);
            warriors.Add(w);
        }
        return warriors;
    }

    private int SortPos(uint a, uint b)
    {
        // An ascending comparison of positions; for example, 3 and 1 give 2, so 1 sorts first.
        return (int)a - (int)b;
    }

    public List<WrapWarrior> GetElementWarriors()
    {
        // Same as GetFightWarriors, but over the element positions.
        List<uint> keyList = new List<uint>(this.m_Formation.elementWarriors.Keys);
        keyList.Sort(SortPos);
        List<WrapWarrior> warriors = new List<WrapWarrior>();
        for (int i = 0; i < keyList.Count; ++i)
        {
            uint id = this.m_Formation.elementWarriors[keyList[i]];
            WrapWarrior w = this.GetBagByType(data.EBagType.BagType_WarriorCards).GetWrapWarrior(id);
            warriors.Add(w);
        }
        return warriors;
    }

    public WrapWarrior GetElementWarriorByPos(uint pos)
    {
        if (m_Formation == null)
        {
            return null;
        }

        var fightWarBag = (this.GetBagByType(data.EBagType.BagType_WarriorCards)).warriorCards;
        return fightWarBag[m_Formation.GetElementWarriorTemplateIdByPos(pos)];
    }

    public WrapWarrior GetHeroWarrior()
    {
        if (m_Formation == null)
        {
            return null;
        }

        var fightWarBag = (this.GetBagByType(data.EBagType.BagType_WarriorCards)).warriorCards;
        // The hero's wrapper, found in the card bag by the hero's template id.
        return fightWarBag[m_Formation.GetHeroWarriorTemplateId()];
    }

	//卡牌管理
    public void InstallFightWarriorCard(data.PBCardWarrior card, uint pos)
    {
        if (m_Formation == null)
        {
            return;
        }

        // The formation records the id at pos; then a new wrapper is added to the bag and the
        // card's items are copied, as SetFormation does for each card.
        m_Formation.InstallFightWarrior(card.base_warrior.template_id, pos);
        WrapWarrior wW = new WrapWarrior(this);
        wW.disposition = EWhereWarriorGo.EWWG_Fight;
        wW.pos = pos;
        wW.warrior = Warrior.CreateWarriorFromPBWarrior(card.base_warrior, false);
        GetBagByType(data.EBagType.BagType_WarriorCards).Add(wW);

        this.GetItemsFromWarrior(card.base_warrior);
    }

    public void InstallElementWarriorCard(data.PBCardWarrior card, uint pos)
    {
        if (m_Formation == null)
        {
            return;
        }

        // Same steps as InstallFightWarriorCard, with the Element disposition and the element
        // position map.
        m_Formation.InstallElementWarrior(card.base_warrior.template_id, pos);
        WrapWarrior wW = new WrapWarrior(this);
        wW.disposition = EWhereWarriorGo.EWWG_Element;
        wW.pos = pos;
        wW.warrior = Warrior.CreateWarriorFromPBWarrior(card.base_warrior, false);
        GetBagByType(data.EBagType.BagType_WarriorCards).Add(wW);

        this.GetItemsFromWarrior(card.base_warrior);
    }

    public void UnInstallFightWarrior(uint templateId)
    {
        if (m_Formation == null)
        {
            return;
        }

        // The wrapper is looked up before anything is removed, because the formation slot is freed
        // by the wrapper's position.
        WrapWarrior WWarrior = this.GetBagByType(data.EBagType.BagType_WarriorCards).GetWrapWarrior(templateId);
        if (WWarrior == null)
        {
            return;
        }

        m_Formation.UninstallFightWarrior(WWarrior.pos);
        // Equipment and skills tagged with this id are removed before the card itself leaves the
        // bag.
        this.DeleteAllItemOnWarrior(templateId);
        GetBagByType(data.EBagType.BagType_WarriorCards).DeleteWarrior(templateId);
    }

    public void UnInstallElementWarrior(uint templateId)
    {
        if (m_Formation == null)
        {
            return;
        }

        WrapWarrior WWarrior = this.GetBagByType(data.EBagType.BagType_WarriorCards).GetWrapWarrior(templateId);
        if (WWarrior == null)
        {
            return;
        }

        // Same order as UnInstallFightWarrior: free the element slot by position, then drop the
        // tagged items, then the card.
        m_Formation.UninstallElementWarrior(WWarrior.pos);
        this.DeleteAllItemOnWarrior(templateId);
        GetBagByType(data.EBagType.BagType_WarriorCards).DeleteWarrior(templateId);
    }

    public void ChangeHeroWarriorPos(uint pos)
    {
        if (m_Formation == null)
        {
            return;
        }

        WrapWarrior WWarrior = this.GetBagByType(data.EBagType.BagType_WarriorCards).GetWrapWarrior(m_Formation.GetHeroWarriorTemplateId());
        if (WWarrior == null)
        {
            return;
        }

        // Updates the wrapper's pos first and then passes the same value to the formation, so the
        // two stay in step.
        WWarrior.pos = pos;
        m_Formation.ChangeHeroPos(WWarrior.pos);
    }

    public void ChangeHeroWarrior(data.PBHeroWarrior hero)
    {
        if (m_Formation == null)
        {
            return;
        }

        // The current hero template id keys both the wrapper lookup and the item cleanup below.
        uint myTemplateId = m_Formation.GetHeroWarriorTemplateId();

        Bag cardBag = this.GetBagByType(data.EBagType.BagType_WarriorCards);
        WrapWarrior WWarrior = cardBag.GetWrapWarrior(myTemplateId);
        if (WWarrior == null)
        {
            return;
        }

        // For a different template id, the old card's items are removed and the hero slot is
        // pointed at the new id. The same wrapper is stored under the new key before the old key
        // is deleted, so it stays in the bag; then its warrior is rebuilt and the new card's items
        // are copied.
        if (myTemplateId != hero.base_warrior.template_id)
        {
            this.DeleteAllItemOnWarrior(myTemplateId);

            m_Formation.fightWarriors[m_Formation.heroPos] = hero.base_warrior.template_id;

            cardBag.warriorCards[hero.base_warrior.template_id] = WWarrior;
            cardBag.DeleteWarrior(myTemplateId);
            WWarrior.warrior = Warrior.CreateWarriorFromPBWarrior(hero.base_warrior, true);
			
            this.GetItemsFromWarrior(hero.base_warrior);
        }
        else
        {
            // For the same id, only the warrior data is rebuilt; items already in the bags are
            // left as they are.
            WWarrior.warrior = Warrior.CreateWarriorFromPBWarrior(hero.base_warrior, true);
        }
    }

	/// <summary>
	/// 每一个data.EBagType对应一个Bag //四个相关bag  BagTypeConfigs 和 Bag里边
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
    public Bag GetBagByType(data.EBagType type)
    {
        // Never returns null: a bag that does not exist yet is created empty and stored, so later
        // calls get the same instance.
        uint key = (uint)type;
        Bag theBag;
        if (m_Bags.ContainsKey(key))
        {
            theBag = this.m_Bags[key];
        }
        else
        {
            theBag = new Bag();
            m_Bags[key] = theBag;
        }

        return theBag;
    }

    public void GetItemsFromWarrior(data.PBBaseWarrior pbw)
    {
        // Each equip slot and skill slot of the card becomes a wrapper whose cardId is the card's
        // template id. DeleteAllItemOnWarrior and the IsHas checks use that tag to tell items on a
        // card from free ones.
        Bag equipBag = this.GetBagByType(data.EBagType.BagType_Equips);
        Bag skillBag = this.GetBagByType(data.EBagType.BagType_Skills);
        Bag templateBag = this.GetBagByType(data.EBagType.BagType_TemplateItems);

        for (int i = 0; i < pbw.equip_slots.slots.Count; ++i)
        {
            WrapEquip wEquip = new WrapEquip(this);
            wEquip.cardId = pbw.template_id;
            wEquip.equip = pbw.equip_slots.slots[i].equip;
            equipBag.Add(wEquip);
        }

        for (int i = 0; i < pbw.skill_slots.slots.Count; ++i)
        {
            WrapSkill wSkill = new WrapSkill(this);
            wSkill.cardId = pbw.template_id;
            wSkill.skill = pbw.skill_slots.slots[i].skill;
            // The gift flag is kept so that GetItemsListByBagType can leave these skills out.
            wSkill.isGift = pbw.skill_slots.slots[i].is_gift;
            skillBag.Add(wSkill);
        }
    }

    /// <summary>
    /// 删除武将身上的所有装备和技能
    /// </summary>
    /// <param name="warriorItemId"></param>
    public void DeleteAllItemOnWarrior(uint warriorItemId)
    {
        Bag equipBag = this.GetBagByType(data.EBagType.BagType_Equips);
        // Keys are collected first and removed afterwards, because removing entries from a
        // dictionary while a foreach is enumerating it throws.
        List<WrapPBUniqueId> needToDelete = new List<WrapPBUniqueId>();
        foreach (KeyValuePair<WrapPBUniqueId, WrapEquip> equipPair in equipBag.equips)
        {
            if (equipPair.Value.cardId == warriorItemId)
            {
                needToDelete.Add(equipPair.Key);
			}
		}

        for (int i = 0; i < needToDelete.Count; ++i)
        {
            equipBag.equips.Remove(needToDelete[i]);
        }

        // The list is reused for the skills pass, so it is emptied between the two passes.
        needToDelete.Clear();

        Bag skillBag = this.GetBagByType(data.EBagType.BagType_Skills);

        foreach (KeyValuePair<WrapPBUniqueId, WrapSkill> skillPair in skillBag.skills)
        {
            if (skillPair.Value.cardId == warriorItemId)
            {
                needToDelete.Add(skillPair.Key);
            }
        }

        for (int i = 0; i < needToDelete.Count; ++i)
        {
            skillBag.skills.Remove(needToDelete[i]);
        }

        Bag templateBag = this.GetBagByType(data.EBagType.BagType_TemplateItems);
    }

	//Bag解析
	 /// <summary>
    /// 拉取所有背包数据
    /// </summary>
    /// <param name="pbBags"></param>
    /// <returns></returns>
    public bool SetBags(data.PBBags pbBags)
    {
        ItemBase itemBase = null;
        BagTypeTemplate bagTypeTemplate = null;
        Bag addToBag = null;

        // Every bag type is cleared first, so this call replaces all bag contents, including cards
        // placed by SetFormation, instead of merging. Walking the enum values also creates any bag
        // that does not exist yet.
        foreach (int bagTypeVal in System.Enum.GetValues(typeof(data.EBagType)))
        {
            Bag iBag = this.GetBagByType((data.EBagType)bagTypeVal);
            if (null != iBag)
            {
                iBag.equips.Clear();
                iBag.skills.Clear();
                iBag.words.Clear();
                iBag.warriorCards.Clear();
                iBag.formBooks.Clear();
                iBag.orgAirs.Clear();
                iBag.templateItems.Clear();
            }
        }

        // Each item's bag comes from config: its template id gives an ItemBase, that ItemType
        // gives a BagTypeTemplate, and the template names the bag. An item missing either lookup
        // is skipped with a warning, and loading continues.
        for (int i = 0; i < pbBags.equips.Count; ++i)
        {
            itemBase = ConfigInstance.Instance().GetItem(pbBags.equips[i].template_id);
            if (itemBase == null)
            {
                Debug.LogWarning("Item template not found: " + pbBags.equips[i].template_id);
                continue;
            }

            bagTypeTemplate = ConfigInstance.Instance().GetBagType(itemBase.ItemType);

            if (bagTypeTemplate == null)
            {
                Debug.LogWarning("Bag type template not found: " + itemBase.ItemType);
                continue;
            }

            addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

            WrapEquip wEquip = new WrapEquip(this);
            wEquip.equip = pbBags.equips[i];
            addToBag.Add(wEquip);
        }

        for (int i = 0; i < pbBags.skills.Count; ++i)
        {
            itemBase = ConfigInstance.Instance().GetItem(pbBags.skills[i].template_id);
            if (itemBase == null)
            {
                Debug.LogWarning("Item template not found: " + pbBags.skills[i].template_id);
                continue;
            }
            bagTypeTemplate = ConfigInstance.Instance().GetBagType(itemBase.ItemType);

            if (bagTypeTemplate == null)
            {
                Debug.LogWarning("Bag type template not found: " + itemBase.ItemType);
                continue;
            }

            addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

            WrapSkill wSkill = new WrapSkill(this);
            wSkill.skill = pbBags.skills[i];
            addToBag.Add(wSkill);
        }

        for (int i = 0; i < pbBags.org_airs.Count; ++i)
        {
            itemBase = ConfigInstance.Instance().GetItem(pbBags.org_airs[i].template_id);
            if (itemBase == null)
            {
                Debug.LogWarning("Item template not found: " + pbBags.org_airs[i].template_id);
                continue;
            }
            bagTypeTemplate = ConfigInstance.Instance().GetBagType(itemBase.ItemType);

            if (bagTypeTemplate == null)
            {
                Debug.LogWarning("Bag type template not found: " + itemBase.ItemType);
                continue;
            }

            addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

            WrapOrgAri wOrgAir = new WrapOrgAri(this);
            wOrgAir.orgAir = pbBags.org_airs[i];
            addToBag.Add(wOrgAir);
        }


        for (int i = 0; i < pbBags.form_book.Count; ++i)
        {
            itemBase = ConfigInstance.Instance().GetItem(pbBags.form_book[i].template_id);
            if (itemBase == null)
            {
                Debug.LogWarning("Item template not found: " + pbBags.form_book[i].template_id);
                continue;
            }
            bagTypeTemplate = ConfigInstance.Instance().GetBagType(itemBase.ItemType);

            if (bagTypeTemplate == null)
            {
                Debug.LogWarning("Bag type template not found: " + itemBase.ItemType);
                continue;
            }

            addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

            WrapFormBook wFormBook = new WrapFormBook(this);
            wFormBook.formBook = pbBags.form_book[i];
            addToBag.Add(wFormBook);
        }

        for (int i = 0; i < pbBags.words.Count; ++i)
        {
            itemBase = ConfigInstance.Instance().GetItem(pbBags.words[i].template_id);
            if (itemBase == null)
            {
                Debug.LogWarning("Item template not found: " + pbBags.words[i].template_id);
                continue;
            }
            bagTypeTemplate = ConfigInstance.Instance().GetBagType(itemBase.ItemType);

            if (bagTypeTemplate == null)
            {
                Debug.LogWarning("Bag type template not found: " + itemBase.ItemType);
                continue;
            }

            addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

            WrapWords wWords = new WrapWords(this);
            wWords.words = pbBags.words[i];
            addToBag.Add(wWords);
        }

        for (int i = 0; i < pbBags.template_items.Count; ++i)
        {
            itemBase = ConfigInstance.Instance().GetItem(pbBags.template_items[i].template_id);
            if (itemBase == null)
            {
                Debug.LogWarning("Item template not found: " + pbBags.template_items[i].template_id);
                continue;
            }
            bagTypeTemplate = ConfigInstance.Instance().GetBagType(itemBase.ItemType);

            if (bagTypeTemplate == null)
            {
                Debug.LogWarning("Bag type template not found: " + itemBase.ItemType);
                continue;
            }

            addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

            // Template items are added as the protobuf record itself, without a wrapper.
            addToBag.Add(pbBags.template_items[i]);
        }

        for (int i = 0; i < pbBags.cards.Count; ++i)
        {
            itemBase = ConfigInstance.Instance().GetItem(pbBags.cards[i].base_warrior.template_id);
            if (itemBase == null)
            {
                Debug.LogWarning("Item template not found: " + pbBags.cards[i].base_warrior.template_id);
                continue;
            }
            bagTypeTemplate = ConfigInstance.Instance().GetBagType(itemBase.ItemType);

            if (bagTypeTemplate == null)
            {
                Debug.LogWarning("Bag type template not found: " + itemBase.ItemType);
                continue;
            }

            addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

            WrapWarrior wW = new WrapWarrior(this);
            // Cards from the bag get the Bag disposition and no position; their equipment and
            // skills are copied just as for formation cards.
            wW.disposition = EWhereWarriorGo.EWWG_Bag;
            wW.warrior = Warrior.CreateWarriorFromPBWarrior(pbBags.cards[i].base_warrior, false);
            addToBag.Add(wW);
            GetItemsFromWarrior(pbBags.cards[i].base_warrior);
        }

        // Always returns true; skipped items are reported only as warnings.
        return true;
    }

    public void AddTemplateItem(uint templateId, uint num)
    {
        // An unknown item or bag type makes the method return without logging.
        ItemBase itemBase = ConfigInstance.Instance().GetItem(templateId);
        if (itemBase == null)
        {
            return;
        }
        // The bag type is looked up through the BagTypeConfig object, not through the GetBagType
        // call that SetBags uses.
        BagTypeTemplate bagTypeTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagType) as BagTypeConfig).GetBagTypeTemplate(itemBase.ItemType);

        if (bagTypeTemplate == null)
        {
            return;
        }

        Bag addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);
		
        // A new entry starts at 0, so the addition below works for new and existing items alike.
        // Example: none held, adding 5 gives 5, and adding 3 more gives 8.
        if (!addToBag.templateItems.ContainsKey(templateId))
        {
            data.PBTemplateItem tt = new data.PBTemplateItem();
            tt.template_id = templateId;
            tt.num = 0;
            addToBag.Add(tt);
        }

        // uint addition, so a total above uint.MaxValue wraps.
        addToBag.templateItems[templateId].num += num;
    }

    public void DelTemplateItem(uint templateId, uint num)
    {
        ItemBase itemBase = ConfigInstance.Instance().GetItem(templateId);
        if (itemBase == null)
        {
            return;
        }
        BagTypeTemplate bagTypeTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagType) as BagTypeConfig).GetBagTypeTemplate(itemBase.ItemType);
        if (bagTypeTemplate == null)
        {
            return;
        }

        Bag addToBag = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType);

        // Refuses with an error log and no change when the item is absent or fewer than num are
        // held, so the subtraction below never wraps.
        if (!addToBag.templateItems.ContainsKey(templateId) || addToBag.templateItems[templateId].num < num)
        {
            Debug.LogError("not Enough Template Item! id: " + templateId);
            return;
        }

        addToBag.templateItems[templateId].num -= num;
        // num is a uint, so this removes the entry exactly when the count reaches 0. Example:
        // holding 5 and deleting 5 removes it; deleting 3 leaves 2.
        if (addToBag.templateItems[templateId].num <= 0)
        {
            addToBag.templateItems.Remove(templateId);
        }
    }

    public List<object> GetItemsListByBagType(uint type)
    {
        // The objects returned depend on the bag: template ids for template-item bags, and the
        // dictionary keys for words, cards, equips, skills and form books. Callers cast them back,
        // as IsHasEquipToUse does with WrapPBUniqueId.
        List<object> items = new List<object>();
        Bag bag = this.GetBagByType((data.EBagType)type);
        if (null != bag)
        {
            switch (type)
            {
                case (uint)data.EBagType.BagType_TemplateItems:
                    foreach (var pair in bag.templateItems)
                    {
                        // This case adds each record's template_id rather than its dictionary key.
                        items.Add(pair.Value.template_id);
                    }
                    break;
                case (uint)data.EBagType.BagType_Words:
                    foreach (var pair in bag.words)
                    {
                        items.Add(pair.Key);
                    }
                    break;
                case (uint)data.EBagType.BagType_WarriorCards:
                    foreach (var pair in bag.warriorCards)
                    {
                        items.Add(pair.Key);
                    }
                    break;
                case (uint)data.EBagType.BagType_FormBookFragment:
                    // Form book fragments are listed from the bag's templateItems keys.
                    foreach (var pair in bag.templateItems)
                    {
                        items.Add(pair.Key);
                    }
                    break;
                case (uint)data.EBagType.BagType_Equips:
                    foreach (var pair in bag.equips)
                    {
                        items.Add(pair.Key);
                    }
                    break;
                case (uint)data.EBagType.BagType_Skills:
                    foreach (var pair in bag.skills)
                    {
                        //去除天赋技能
                        if (!bag.skills[pair.Key].isGift)
                        {
                            items.Add(pair.Key);
                        }
                    }
                    break;
                // These bag types share the templateItems listing.
                case (uint)data.EBagType.BagType_OrgAirs:
                case (uint)data.EBagType.BagType_EquipFragment:
                case (uint)data.EBagType.BagType_Gem:
                case (uint)data.EBagType.BagType_SkillFragment:
                    foreach (var pair in bag.templateItems.Keys)
                    {
                        items.Add(pair);
                    }
                    break;
                case (uint)data.EBagType.BagType_WarriorSouls:
                    foreach (var pair in bag.templateItems.Keys)
                    {
                        items.Add(pair);
                    }
                    break;
                case (uint)data.EBagType.BagType_FormBooks:
                    foreach (var pair in bag.formBooks.Keys)
                    {
                        items.Add(pair);
                    }
                    break;
            }
        }

        // A bag type without a case gives an empty list.
        return items;
    }

	/// <summary>
    /// 根据ID返回WrapWarrior
    /// </summary>
    /// <param name="warriorId"></param>
    /// <returns></returns>
    public WrapWarrior GetWarriorById(uint warriorId)
    {
        // Warrior cards are keyed by template id. An absent id gives null instead of throwing.
        Bag bag = this.GetBagByType(data.EBagType.BagType_WarriorCards);
        if (!bag.warriorCards.ContainsKey(warriorId))
        {
            return null;
        }

        return bag.warriorCards[warriorId];
    }

    /// <summary>
    /// 根据ID返回 Item数量
    /// </summary>
    /// <param name="templateId"></param>
    /// <returns></returns>
    public uint GetItem(uint templateId)
    {
        // The number held of a template item: config finds the item's bag, then that bag is asked
        // for the count. An unknown item or bag type gives 0.
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (null == item)
        {
            return 0;
        }
        BagTypeTemplate bagTypeTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagType) as BagTypeConfig).GetBagTypeTemplate(item.ItemType);
        if (bagTypeTemplate == null)
        {
            return 0;
        }
        uint ret = this.GetBagByType((data.EBagType)bagTypeTemplate.bagType).GetTemplateItemNum(templateId);
        return ret;
    }

	/// <summary>
	/// 用来检查是否是可以装备
	/// </summary>
	/// <param name="equipType"></param>
	/// <returns></returns>
    public bool IsHasEquipToUse(data.EEquipType equipType)
    {
        bool ret = false;
        // Works on HeroData.Instance, not this instance. Returns true at the first equip whose
        // config equipType matches and whose cardId is 0, meaning it is not tagged to any card;
        // entries with missing config are skipped.
        List<object> equips = HeroData.Instance.GetItemsListByBagType((uint)data.EBagType.BagType_Equips);
        for (int i = 0; i < equips.Count; ++i)
        {
            WrapEquip equip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip((WrapPBUniqueId)equips[i]);
            if (null == equip)
            {
                continue;
            }
            ItemBase it = ConfigInstance.Instance().GetItem(equip.equip.template_id);
            if (null == it)
            {
                continue;
            }
            EquipTemplate et = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(it.SublistID);
            if (null == et)
            {
                continue;
            }

            if (et.equipType != (uint)equipType)
            {
                continue;
            }

            if (equip.cardId == 0)
            {
                ret = true;
                break;
            }
        }

        return ret;
    }

    /// <summary>
    /// 用来检查是否是可以装备技能
    /// </summary>
    /// <param name="warriorTemplateId"></param>
    /// <returns></returns>
    public bool IsHasSkillToUse(uint warriorTemplateId)
    {
        bool ret = false;
        // Works on HeroData.Instance as well. Returns true when the warrior has a free skill slot
        // and the bag holds an untagged, non-gift skill whose EqualityFlag differs from that of
        // every skill already in the warrior's slots.
        WrapWarrior warrior = HeroData.Instance.GetWarriorById(warriorTemplateId);
        if (null == warrior)
        {
            return ret;
        }

        // When every skill slot is in use this returns false.
        if (warrior.warrior.skillSlots.Count >= warrior.warrior.skillSlotSize)
        {
            return ret;
        }

        // EqualityFlag values of the skills already slotted. A candidate with one of these flags
        // is skipped, so a skill is not counted when it shares a flag with one the warrior already
        // has.
        List<uint> hasSkillFlag = new List<uint>();

        foreach (var skP in warrior.warrior.skillSlots)
        {
            data.PBSkill sk = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(skP.Value).skill;
            if (null == sk)
            {
                continue;
            }
            ItemBase it = ConfigInstance.Instance().GetItem(sk.template_id);
            if (null == it)
            {
                continue;
            }
            hasSkillFlag.Add(it.EqualityFlag);
        }

        // This list already leaves out gift skills.
        List<object> skills = HeroData.Instance.GetItemsListByBagType((uint)data.EBagType.BagType_Skills);
        for (int i = 0; i < skills.Count; ++i)
        {
            WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)skills[i]);
            if (null == skill)
            {
                continue;
            }
            ItemBase it = ConfigInstance.Instance().GetItem(skill.skill.template_id);
            if (null == it)
            {
                continue;
            }
            SkillBase st = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(it.SublistID);
            if (null == st)
            {
                continue;
            }

            if (hasSkillFlag.Contains(it.EqualityFlag))
            {
                continue;
            }

            // Only a skill not tagged to any card counts as usable.
            if (skill.cardId == 0)
            {
                ret = true;
                break;
            }
        }
        return ret;
    }
}
