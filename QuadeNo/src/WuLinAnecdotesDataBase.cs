/*
 * Describes the reading adventure entry. The constructor sets its type. Enable gates the entry on
 * dungeon progress against a configured threshold cached in openDungeon. IsOpen repeats the day
 * and cooldown test from WuLinAnecdotesBase.Refresh and is true when the card would be in NoBrowse
 * or a post-cooldown state.
 */
using UnityEngine;
using data;
using System;

public class WuLinAnecdotesDataBase : IAdventureDataBase
{
    public uint openDungeon;

    public WuLinAnecdotesDataBase()
    {
        AdventureType = EAdventureType.Anecdotes;
    }

    public EAdventureType AdventureType
    {
        set
        {
            type = value;
        }
        get
        {
            return base.type;
        }
    }
    public string SpriteName
    {
        set
        {
            spriteName = value;
        }
        get
        {
            return base.spriteName;
        }
    }

    public override bool Enable()
    {
        // Zero means the threshold has not been read yet; if the config itself yields 0, it is
        // re-read on every call.
        if (openDungeon == 0)
        {
            openDungeon = (uint)ConfigInstance.Instance().GetConstantFloatValue(37);
        }
        // Strictly greater: with a threshold of 10, the current dungeon must be at least 11.
        return HeroData.Instance.CurrentDungeonId > openDungeon;
    }

    public override bool IsOpen()
    {
        if (!Enable())
        {
            return false;
        }

        //数据
        PBConsecrate con = HeroData.Instance.GetConsectateInfo();
        if (con == null)
        {
            return false;
        }

        DateTime lastConsectrateTime = LocalServerTimeManager.ConvertIntDateTime(con.last_consecrate_time);
        uint lastZero = LocalServerTimeManager.Instance.GetZeroStamp(con.last_consecrate_time);
        DateTime nowTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint nowZero = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());

        SignInRewardTemplate signInTemplate = ConfigInstance.Instance().GetSignInRewardTemplateByIndex(con.sign_tmpl_index);
        if (signInTemplate == null)
        {
            return false;
        }

        // A last consecrate on an earlier day opens the entry without checking the cooldown.
        if (lastZero != nowZero)
        {
            return true;
        }
        else
        {
            // Same strict test as the card: with 1000 + 600, the entry opens only once now exceeds
            // 1600.
            if (con.last_sign_reward_time + signInTemplate.m_CD < LocalServerTimeManager.Instance.GetNowTime())
            {
				return true;
            }
            else
            {
                return false;
            }

        }
    }
}
