/*
 * Loads timed value settings, each an attribute ID with an hour, minute and recovery value, either
 * from config text or lazily from the database table named by configName. Each entry goes into two
 * maps: allItems groups entries by attribute ID, sorted by time of day after loading, and time2var
 * groups entries that share an hour and minute. The lookups first call GetDataFromDB, which reads
 * the table only while time2var is null, then search the sorted per-ID list and wrap around
 * midnight when no entry fits.
 */
using System;
using System.Collections.Generic;
using QuadeNo;
using Mono.Data.Sqlite;


public class Timing_var_settingsConfig : QuadeNoConfigBase
{	
	//time to item list
	//val is list bacause have same timestamp
	private Dictionary<HourAndMinute, List<TimingVarSettingsBase>> time2var;
	//TimingVarSettings
	private Dictionary<uint, List<TimingVarSettingsBase>> allItems = new Dictionary<uint, List<TimingVarSettingsBase>>();
	
	
	public Timing_var_settingsConfig (string name) : base(name)
	{
	}
	
	public override bool LoadConfigFromText(string text)
	{
		EqualityComparer<HourAndMinute> ec = new ECHourAndMinute();
		// Keys compare by hour and minute values. Once time2var is set here, GetDataFromDB returns
		// early and no longer reads the database.
		this.time2var = new Dictionary<HourAndMinute, List<TimingVarSettingsBase>>(ec);
		var config = new FxConfig();
		if (!config.LoadConfigFromText(text))
			return false;
		this.allItems.Clear();
		this.time2var.Clear();
		for (int i = 0; i < config.GetCount(); i++)
		{
			var cfg_info = new TimingVarSettingsBase();
			cfg_info.Id = uint.Parse(config.GetString(i, "属性ID"));
			cfg_info.timeStamp.hour = uint.Parse(config.GetString(i, "时"));
			cfg_info.timeStamp.minute = uint.Parse(config.GetString(i, "分"));
			cfg_info.recoverVal = uint.Parse(config.GetString(i, "回复值"));
			
			if (!this.allItems.ContainsKey(cfg_info.Id)) 
			{
				this.allItems[cfg_info.Id] = new List<TimingVarSettingsBase>();
			}
			this.allItems[cfg_info.Id].Add(cfg_info);
			
			if (!this.time2var.ContainsKey(cfg_info.timeStamp)) 
			{
				this.time2var[cfg_info.timeStamp] = new List<TimingVarSettingsBase>();
			}
			this.time2var[cfg_info.timeStamp].Add(cfg_info);
		}
		//为每个属性回复时间排序
		foreach (uint id in this.allItems.Keys)
		{
			List<TimingVarSettingsBase> l = this.allItems[id];
			l.Sort(SortByTime);
		}
		return true;
	}

	//回复id 属性时间排序
	private int SortByTime(TimingVarSettingsBase a, TimingVarSettingsBase b)
	{
		// Orders by hour, then by minute. The uint subtraction wraps and the int cast turns it
		// negative, e.g. hours 3 and 5 give 4294967294, which casts to -2.
		if (a.timeStamp.hour != b.timeStamp.hour)
			return (int)(a.timeStamp.hour-b.timeStamp.hour);
		return (int)(a.timeStamp.minute - b.timeStamp.minute);
	}

	public TimingVarSettingsBase GetLastTimingVarSettingValByIdAndTimeStamp(uint id, uint timeStamp)
	{
		GetDataFromDB();
		if (!allItems.ContainsKey(id))
			return null;
		// Only the hour and minute of the converted time are compared; the date is ignored.
		DateTime t = LocalServerTimeManager.ConvertIntDateTime(timeStamp);
		uint hour = (uint)t.Hour;
		uint minute = (uint)t.Minute;
		// Walks back from the end to find the latest entry at or before the given time, e.g. with
		// 06:00, 12:00 and 18:00 a time of 10:30 returns 06:00.
		for(int i = allItems[id].Count-1; i >= 0; i--)
		{
			if (allItems[id][i].timeStamp.hour < hour ||
				(allItems[id][i].timeStamp.hour == hour && allItems[id][i].timeStamp.minute <= minute))
			{
				return allItems[id][i];
			}
		}
		// No entry is at or before the time, so the previous day's latest one is returned: at
		// 05:00 the example gives 18:00. A list exists only once an entry is added, so it is never
		// empty here.
		return allItems[id][allItems[id].Count - 1];
	}
	
	public TimingVarSettingsBase GetNextTimingVarSettingByIdAndTimeStamp(uint id, uint timeStamp)
	{
		GetDataFromDB();
		if (!allItems.ContainsKey(id))
			return null;
		DateTime t = LocalServerTimeManager.ConvertIntDateTime(timeStamp);
		uint hour = (uint)t.Hour;
		uint minute = (uint)t.Minute;
		{
			// Returns the first entry strictly later than the time; with 06:00, 12:00 and 18:00, a
			// time of 12:00 returns 18:00.
			for(int i = 0; i < allItems[id].Count; i++)
			{
				if (allItems[id][i].timeStamp.hour > hour ||
				    (allItems[id][i].timeStamp.hour == hour && allItems[id][i].timeStamp.minute > minute))
				{
					return allItems[id][i];
				}
			}
		}
		// Nothing is later today, so it wraps to the earliest entry, e.g. 18:00 returns 06:00.
		return allItems[id][0];
	}

	public Dictionary<HourAndMinute, List<TimingVarSettingsBase>> GetAllTimingVarSetting()
	{
		GetDataFromDB();
		return this.time2var;
	}
	
	private void GetDataFromDB()
	{
		// A non-null time2var marks the data as loaded; a null reader or empty table leaves it
		// null, so the next call queries again.
		if (null != this.time2var)
			return;
		var reader = ServerData.Instance.DB.Command(
			string.Format("SELECT * FROM {0}", configName));
		if (null == reader)
		{
			UnityEngine.Debug.LogError(configName + " not found!");
			return;
		}
		if (!reader.HasRows)
			return;
		try
		{
			// Set before any row is read, so later calls return early even if a row throws while
			// parsing.
			this.time2var = new Dictionary<HourAndMinute, List<TimingVarSettingsBase>>(new ECHourAndMinute());
			while (reader.Read())
			{
				InitColumnNameToIndexDict(reader);
				var cfg_info = new TimingVarSettingsBase();
				
				cfg_info.Id = uint.Parse(reader.GetString(columnNameToIndexDict["属性ID"]));
				cfg_info.timeStamp.hour = uint.Parse(reader.GetString(columnNameToIndexDict["时"]));
				cfg_info.timeStamp.minute = uint.Parse(reader.GetString(columnNameToIndexDict["分"]));
				cfg_info.recoverVal = uint.Parse(reader.GetString(columnNameToIndexDict["回复值"]));

				if (!this.allItems.ContainsKey(cfg_info.Id))
				{
					this.allItems[cfg_info.Id] = new List<TimingVarSettingsBase>();
				}
				this.allItems[cfg_info.Id].Add(cfg_info);
				
				if (!this.time2var.ContainsKey(cfg_info.timeStamp))
				{
					this.time2var[cfg_info.timeStamp] = new List<TimingVarSettingsBase>();
				}
				this.time2var[cfg_info.timeStamp].Add(cfg_info);
			}
			reader.Close();

			foreach (uint id in this.allItems.Keys)
			{
				List<TimingVarSettingsBase> ll = this.allItems[id];
				ll.Sort(SortByTime);
			}
		}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogError(configName + " not found! Exception: " + ex.ToString());
			return;
		}
	}

	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		// The map is built once, from the first reader, and reused; table columns are named by the
		// Base64 encoding of each plain name, while lookups use the plain name.
		if (null != this.columnNameToIndexDict)
			return;
		this.columnNameToIndexDict = new Dictionary<string, int>();
		this.columnNameToIndexDict.Add("属性ID", reader.GetOrdinal(Utility.Base64Encode("属性ID")));
		this.columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
		this.columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
		this.columnNameToIndexDict.Add("回复值", reader.GetOrdinal(Utility.Base64Encode("回复值")));
	}

	public class ECHourAndMinute : EqualityComparer<HourAndMinute>
	{
		public ECHourAndMinute( )
		{
		}
		
		public override bool Equals(HourAndMinute x, HourAndMinute y)
		{
			return x.hour == y.hour && x.minute == y.minute;
		}
		
		public override int GetHashCode(HourAndMinute hm)
		{
			int result = 0;
			// Hour XOR minute, e.g. 1:02 and 2:01 both hash to 3; Equals still tells them apart.
			result = (int)((ulong)hm.hour ^ (uint)hm.minute);
			return result;
		}
	} 
}
