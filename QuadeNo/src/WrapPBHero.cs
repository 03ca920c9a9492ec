/*
 * Wraps a data.PBHero so it can be compared by value or used as a dictionary key. Two wrappers are
 * equal when their heroes share both type and id, and the hash mixes the same two fields.
 */
using UnityEngine;
using System;
using data;

public class WrapPBHero 
{
	public data.PBHero m_hero;
	
    public WrapPBHero(data.PBHero hero)
	{
		m_hero = hero;
	}
	
	public override bool Equals(System.Object other)
	{
		WrapPBHero temp = null;
		try{
            // A non-WrapPBHero argument throws InvalidCastException, which is logged and gives
            // false; a null argument casts and fails the check below.
            temp = (WrapPBHero)other;
		} catch(Exception e)
		{
			Debug.LogError(e.ToString());
			return false;
		}
		if(null == temp || null == temp.m_hero)
		{
			return false;
		}
		return m_hero.type == temp.m_hero.type && m_hero.id == temp.m_hero.id;
	}

	public override int GetHashCode()
	{
		// Example: type 1 and id 5 give 5 ^ 1048576 = 1048581.
		return (int)m_hero.id ^ ((int)m_hero.type << 20);
	}

	public override string ToString()
	{
		if(null == m_hero)
			return  string.Format("[WrapPBHero] null");
		else
			return  string.Format("[WrapPBHero] {0}-{1}",
			                      m_hero.type,
			                      m_hero.id); 
	}
}
