/*
 * Plain data holder pairing a role id with its level and fight value.
 */
using UnityEngine;
using data;

public class RoleFightValue 
{
    public RoleFightValue()
    {
    }
    public uint roleId;
    public uint level;
    public uint fightVal;
}
