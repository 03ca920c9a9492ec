/*
 * Wraps a data.PBUniqueId so it can be compared by value or used as a dictionary key. Equality
 * needs id, server_id and server_init_time to all match, and the hash XORs those three fields at
 * different bit shifts.
 */
using UnityEngine;
using System;
using data;

public class WrapPBUniqueId 
{
    public data.PBUniqueId m_uniqueId;

    public WrapPBUniqueId(data.PBUniqueId uniqueId)
	{
		m_uniqueId = uniqueId;
	}

	public override bool Equals(System.Object other)
	{
		WrapPBUniqueId temp = null;
		try{ 
			// A non-WrapPBUniqueId argument throws InvalidCastException, which is logged and gives
			// false.
			temp = (WrapPBUniqueId)other;
		}
		catch(Exception e)
		{
			Debug.LogError(e.ToString());
			return false;
		}
		if(null == temp || null == temp.m_uniqueId)
		{
			return false;
		}
		return m_uniqueId.id == temp.m_uniqueId.id && m_uniqueId.server_id == temp.m_uniqueId.server_id && m_uniqueId.server_init_time == temp.m_uniqueId.server_init_time;
	}

	public override int GetHashCode()
	{
		// Example: id 7, server_id 2 and server_init_time 1 give 7 ^ 524288 ^ 8 = 524303.
		return (int)m_uniqueId.id ^ ((int)m_uniqueId.server_id << 18) ^ ((int)m_uniqueId.server_init_time << 3);
	}

	public override string ToString()
	{
		if(null == m_uniqueId)
			return  string.Format("[WrapPBUniqueId] null");
		else
			return  string.Format("[WrapPBUniqueId] {0}-{1}-{2}",
			                      m_uniqueId.server_id,
			                      m_uniqueId.server_init_time,
			                      m_uniqueId.id); 
	}
}
