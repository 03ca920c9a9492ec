using QuadeNo;
using Mono.Data.Sqlite;
using UnityEngine;

// 擂台时间模板
public class WrestSlotTimeTemplate
{
	/// <summary>
	/// Holds begin time and durations for a slot type. The fields mirror the world boss timing
	/// fields.
	/// </summary>
	public uint m_type;
	//时间点 时（小时）
	public uint beginHour;
	// 时间点 分
	public uint beginMinute;
	// 持续时长
	public uint lastTime;
	// 间隔时长
	public uint intervalTime;
}
