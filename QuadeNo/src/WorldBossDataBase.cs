/*
 * Holds the world boss entry for the adventure list. Enable compares the hero level with the limit
 * of boss time template 1 and records that limit as openLevel. IsOpen also needs Enable to pass,
 * plus a current template whose limit the hero meets.
 */
using UnityEngine;
using data;

public class WorldBossDataBase : IAdventureDataBase
{
    public WorldBossDataBase()
    {
        AdventureType = EAdventureType.WorldBoss;
    }

    public EAdventureType AdventureType
    {
        get{ return this.type;}
        set {this.type = value;}
    }
    
    public string SpriteName
    {
        get {return this.spriteName;}
        set{this.spriteName = value;}
    }

    public override bool IsOpen()
    {
        if(!this.Enable())
        {
            return false;
        }

        WorldBossTemplate wbt = ConfigInstance.Instance().GetWorldBossTime();
        uint level = HeroData.Instance.HeroLevel;

        if (wbt == null)
        {
            return false;
        }

        if (wbt.m_limit > level)
        {
            return false;
        }
        return true;
    }

    public override bool Enable()
    {
        WorldBossTemplate wbt = ConfigInstance.Instance().GetWorldBossTimeById(1);
        if (wbt != null)
        {
            // openLevel is updated whenever template 1 exists, even when this method returns
            // false.
            openLevel = wbt.m_limit;
        }
        if (wbt != null && HeroData.Instance.HeroLevel >= wbt.m_limit)
        {
            return true;
        }

        return false;
    }
}
