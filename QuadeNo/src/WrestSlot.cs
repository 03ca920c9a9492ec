/*
 * Adventure entry for the wrest slot arena. WrestSlotData reports it enabled once the hero reaches
 * the configured level, and open when the time config also allows its type. WrestSlot receives
 * that data in SetDataAndRefresh and loads the nearest open window. Each OnUpdate then shows a
 * countdown to close or to open, and enables the challenge button only inside the window. Clicking
 * the button sends the arena request and may play a sound.
 */
using System;
using UnityEngine;
using System.Collections;

using protocol;
using data;

public class WrestSlotData : IAdventureDataBase
{
    public uint wrestSlotType = 0u;
    public WrestSlotData()
    {
        type = EAdventureType.WrestSlot;
    }

    public override bool IsOpen()
    {
        // Open needs both the level gate and the time-config check for wrestSlotType.
        if(!Enable())
            return false;

        WrestSlotTimeConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlotTime) as WrestSlotTimeConfig;
        return config.CheckIsOpen(wrestSlotType);
    }

    public override bool Enable()
    {
        WrestSlotConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlot) as WrestSlotConfig;
        // Also stores openLevel as a side effect; the level is read for the arena type constant
        // whatever wrestSlotType holds.
        openLevel = config.GetMinLevelToWrestSlot((uint)EWrestSlotType.EWrestSlotType_WrestSlot);
        if(HeroData.Instance.HeroLevel >= openLevel)
            return true;
        return false;
    }
}

/// <summary>
/// 角斗场入口
/// </summary>
public class WrestSlot : IAdventureBase
{
    UIButton challengeBtn;
    UILabel timeLabel;

    bool hasRefreshWST = false;
    /// <summary>
    /// Next open window; null until SetDataAndRefresh loads it, so OnUpdate relies on that call
    /// coming first.
    /// </summary>
    WrestSlotTimeTemplate wst = null;

    private SpriteLink spriteLink = null;
    uint type;
    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        challengeBtn = spriteLink.GetButton("challenge");
        timeLabel = spriteLink.GetSpriteText("timeLabel");

        UIButtonMessage challengeBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(challengeBtn.gameObject);
        challengeBtnMessage.target = this.gameObject;
        challengeBtnMessage.functionName = "OnClickGoToWrestSlotPanel";
        
    }
    

    protected override void OnUpdate()
    {
        DateTime dtNow = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint nowHour = (uint)dtNow.Hour * 3600 + (uint)dtNow.Minute * 60 + (uint)dtNow.Second;
        // Both values are seconds since midnight.
        uint beginHour = wst.beginHour * 3600 + wst.beginMinute * 60;
        // A window running past midnight still holds the time after midnight up to its end.
        if (nowHour < beginHour && nowHour + 86400 <= beginHour + wst.lastTime)
        {
            nowHour += 86400;
        }

        // E.g. begin 23:00 (82800), lasting 7200, and now 00:30 (1800): 88200 ≤ 90000, so the
        // window is open and 1800 seconds remain.
        if (nowHour >= beginHour && nowHour <= beginHour + wst.lastTime)
        {
			LanguageManager.Instance.SetSpriteTextWithStringId(timeLabel,"wrest.closelasttime",
				new object[]{Utility.IntToTime((int)(beginHour + wst.lastTime - nowHour))});


            if (!challengeBtn.isEnabled)
            {
                challengeBtn.isEnabled = true;
            }
            if (hasRefreshWST)
            {
                hasRefreshWST = false;
            }
        }
        else
        {
            if (challengeBtn.isEnabled)
            {
                challengeBtn.isEnabled = false;
            }
            if (nowHour <= beginHour)
            {
				LanguageManager.Instance.SetSpriteTextWithStringId(timeLabel,"wrest.openlasttime",
					new object[]{Utility.IntToTime((int)(beginHour - nowHour))});
            }
            else
            {
                // After the window closes, the first tick reloads the next window and skips the
                // label; later ticks count down to the start time on the following day, and
                // hasRefreshWST is cleared once a window opens again.
                if (!hasRefreshWST)
                {
                    wst = ConfigInstance.Instance().GetNearestNextWrestSlotOpenTimeByType(type);
                    hasRefreshWST = true;
                    return;
                }
				LanguageManager.Instance.SetSpriteTextWithStringId(timeLabel,"wrest.openlasttime",
					new object[]{Utility.IntToTime(86400 - (int)nowHour + (int)beginHour)});
            }
        }
    }

    public override void SetDataAndRefresh(System.Object obj)
    {
        base.SetDataAndRefresh(obj);
        IAdventureDataBase baseData = (IAdventureDataBase)obj;
        WrestSlotData data = baseData as WrestSlotData;
        type = data.wrestSlotType;
        wst = ConfigInstance.Instance().GetNearestNextWrestSlotOpenTimeByType(type);
    }

    void OnClickGoToWrestSlotPanel()
    {
		GSNetManager.Instance.SendCGWrestSlotReq();

        // 播放角斗场点击声音
        if (!SoundManager.Instance().EffectIsPlaying())
        {
            // The sound id is the first element of the sixth entry of constant 214; constant 212
            // gives the chance passed to RandomChecker, and nothing plays while another effect is
            // playing.
            ArrayList list = ConfigInstance.Instance().GetConstantArrayById(214);
            if (list != null && list.Count > 5)
            {
                list = list[5] as ArrayList;
                string soundID = list[0].ToString();
                uint rate = (uint)ConfigInstance.Instance().GetConstantFloatValue(212);
                if(UIHelper.RandomChecker(rate))
                    SoundManager.Instance().PlaySound(soundID);
            }
        }
    }
}
