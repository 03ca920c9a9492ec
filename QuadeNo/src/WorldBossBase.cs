/*
 * Runs the world boss panel of the adventure screen. Awake binds labels and buttons through
 * SpriteLink and asks the server for boss info. Each OnUpdate calls Refresh, which works out the
 * seconds since midnight from server time, chooses not-started, boss-live or boss-dead, and shows
 * either the waiting panel or the fight panel. Every five seconds while the boss is live it asks
 * for boss info again. OnRecvWorldBossInfo stores max HP, the live flag and the substitute flag
 * from each reply. It then either opens the fight result after a challenge click, or updates the
 * portrait, HP bar and last-hit details.
 */
using System;
using System.Collections;
using UnityEngine;
using protocol;
using data;

public class WorldBossBase : IAdventureBase
{
    /// <summary>
    /// Seconds between repeated info requests in OnUpdate; m_Elapse counts up toward it.
    /// </summary>
    private const float CHECK_RQUESTTIME = 5.0f;

    /// <summary>
    /// State chosen by Refresh; RefreshInfoWithState changes the panels only when this differs from
    /// the last applied value.
    /// </summary>
    private enum WorldBossState
    {
        None = 0,
        NoStart,
        StartWithBossLive,
        StartWithBossDead
    }

    private SpriteLink spriteLink;
    private Transform noStartTran;
    private Transform startedTran;
    private Transform substituteTran;
    private Transform autoTran;
    private Transform hpTran;
    private Transform lastHurtTran;
    private Transform startSubTran;

    private UILabel bossName;
    private UILabel lastTime;
    private UILabel finalAttack;
    private UILabel awardInfo;
    private UILabel challengeLastTime;
    private UILabel playerNum;
    private UILabel bossHP;
    private UILabel noKill;


    private UIButton rankBtn;
    private UIButton challengeBtn;
    private UIButton substituteBtn;

    private UISprite image;

    /// <summary>
    /// Mirrors the server's is_scapegoat_baby flag; it sets the substitute popup's button text and
    /// enabled state, and stops OnClickSubStiteteBtn from sending a second use request.
    /// </summary>
    private bool isSubstitute = false;
    /// <summary>
    /// Set by the challenge button so that the next info reply opens the fight result instead of
    /// updating the panel; that reply clears it.
    /// </summary>
    public bool isClickAttack = false;
    /// <summary>
    /// Starts true and is replaced by data.blood &gt; 0 on every info reply; it picks the live or
    /// dead branch in Refresh and gates the periodic request.
    /// </summary>
    private bool isBossLive = true;

    /// <summary>
    /// Taken from max_blood in the last info reply and stays 0 until one arrives;
    /// WorldBossRankController reads it through BossMaxHP to turn damage into percentages.
    /// </summary>
    private uint bossMaxHP;
    private WorldBossState state = WorldBossState.None;
    /// <summary>
    /// Stays false until Refresh first sees a boss time template; on that pass Refresh only sends
    /// an info request and leaves the state at None.
    /// </summary>
    private bool isFrist = false;
    private bool isRequestRankList = false;

    /// <summary>
    /// Substitute popup instance; null while closed, and reused across clicks while open.
    /// </summary>
    private GameObject substituteObj;

    private MonsterBase mb;

    /// <summary>
    /// Time accumulated toward CHECK_RQUESTTIME.
    /// </summary>
    private float m_Elapse = 0.0f;

    public uint BossMaxHP
    {
        get { return bossMaxHP; }
    }

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();

        // The panels start hidden; RefreshInfoWithState turns one of them on once a state is
        // chosen.
        noStartTran = spriteLink.GetTransform("noStart");
        noStartTran.gameObject.SetActive(false);
        startedTran = spriteLink.GetTransform("startedTran");
        startedTran.gameObject.SetActive(false);
        lastHurtTran = spriteLink.GetTransform("lastHurt");
        startSubTran = spriteLink.GetTransform("start");
        startSubTran.gameObject.SetActive(false);

        bossName = spriteLink.GetSpriteText("bossName");
        lastTime = spriteLink.GetSpriteText("lastTime");
        finalAttack = spriteLink.GetSpriteText("final");
        awardInfo = spriteLink.GetSpriteText("award");
        challengeLastTime = spriteLink.GetSpriteText("challengeLastTime");
        playerNum = spriteLink.GetSpriteText("playerNum");
        bossHP = spriteLink.GetSpriteText("bossHP");
        noKill = spriteLink.GetSpriteText("noKill");

        image = spriteLink.GetPackedSprite("image");

        rankBtn = spriteLink.GetButton("rank");
        // Clicks are routed by method name, so renaming OnClickRankBtn or the other handlers below
        // breaks the binding without a compile error.
        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(rankBtn.gameObject);
        btnMessage.functionName = "OnClickRankBtn";
        btnMessage.target = gameObject;

        challengeBtn = spriteLink.GetButton("challenge");
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(challengeBtn.gameObject);
        btnMessage.functionName = "OnClickChallengeBtn";
        btnMessage.target = gameObject;

        hpTran = spriteLink.GetTransform("hp");

        substituteBtn = spriteLink.GetButton("substitute");
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(substituteBtn.gameObject);
        btnMessage.functionName = "OnClickSubstituteBtn";
        btnMessage.target = gameObject;

        // isBossLive keeps its default of true until a reply is handled.
        GSNetManager.Instance.SendCGWorldBossInfosReq();
    }
	
    protected override void OnStart()
    {
        base.OnStart();
        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
    }

    /// <summary>
    /// Chooses the display state from the current boss time template, isBossLive and server time,
    /// and updates the countdown labels on the way.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();
        // A null template is handled as not started, and the countdown then uses the template
        // returned by GetWorldBossTime(false).
        WorldBossTemplate wbt = ConfigInstance.Instance().GetWorldBossTime();
        WorldBossState nowState = WorldBossState.None;


       DateTime d = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        // Only the time of day counts; for example 13:05:20 gives 13*3600 + 5*60 + 20 = 47120.
        int nowTime =  d.Hour * 3600 + d.Minute * 60 + d.Second;

        if (wbt == null)
        {
            nowState = WorldBossState.NoStart;            
            SetNextBossLastTimeInfo();
        }
        else if(!isFrist)
        {
            isFrist = true;
            GSNetManager.Instance.SendCGWorldBossInfosReq();
        }
        else
        {
            if (isBossLive)
            {
                nowState = WorldBossState.StartWithBossLive;
                // Elapsed time since the start wraps past midnight: a start of 23:30 (84600) and a
                // current time of 00:10 (600) give i = 600 + 86400 - 84600 = 2400.
                int bossTime = ((int)wbt.m_hour) * 3600 + ((int)wbt.m_minute) * 60;
                int i = 0;
                if (nowTime >= bossTime)
                {
                    i = nowTime - bossTime;
                }
                else
                {
                    i = nowTime + 24 * 3600 - bossTime;
                }
                // Remaining time is m_lastTime - i, computed in long so that an elapsed time
                // larger than the duration gives a negative value; for example 3600 - 2400 shows
                // 1200 seconds.
                if ((((long)wbt.m_lastTime) - i) > 0)
                {
                    challengeLastTime.text = Utility.IntToTime((int)(((long)wbt.m_lastTime) - i));
                }
                else
                {
                    // Time is up while the boss is still marked live. The code asks for fresh info
                    // and, when no WorldBossUIController is present, asks for the attack ranking
                    // just as the rank button does.
                    GSNetManager.Instance.SendCGWorldBossInfosReq();
                    if (WorldBossUIController.Instance == null)
                    {
                        OnClickRankBtn(null);
                    }
                }
            }
            else
            {
                nowState = WorldBossState.StartWithBossDead;
                SetNextBossLastTimeInfo();
            }  
        }
        // On the first-template pass nowState is None and state is also None, so nothing is
        // toggled or logged.
        RefreshInfoWithState(nowState); 
    }

    /// <summary>
    /// Counts down to the next start, wrapping to the next day. At 10:00 (36000) with a start of
    /// 20:00 (72000) it shows 36000 seconds. At 21:00 (75600) it shows 72000 + 86400 - 75600 =
    /// 82800.
    /// </summary>
    private void SetNextBossLastTimeInfo()
    {
        DateTime d = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        int nowTime = d.Hour * 3600 + d.Minute * 60 + d.Second;
        WorldBossTemplate wbt = ConfigInstance.Instance().GetWorldBossTime(false);
        if (wbt != null)
        {
            int bossTime = ((int)wbt.m_hour) * 3600 + ((int)wbt.m_minute) * 60;
            int i = 0;

            if (nowTime <= bossTime)
            {
                i = bossTime - nowTime;
            }
            else
            {
                i = bossTime + 24 * 3600 - nowTime;
            }

            // i is 0 only when the current time equals the start exactly; the label is then left
            // unchanged and an info request is sent instead.
            if (i > 0)
            {
                lastTime.text = Utility.IntToTime(i);
            }

            if (i <= 0)
            {
                GSNetManager.Instance.SendCGWorldBossInfosReq();
            }
        }
    }

    /// <summary>
    /// Does its work only when nowState differs from the stored state; None logs an error, and the
    /// two inactive states share one layout.
    /// </summary>
    private void RefreshInfoWithState(WorldBossState nowState)
    {
        if (state != nowState)
        {
            state = nowState;
            switch (state)
            {
                case WorldBossState.None:
                    Debug.LogError("WorldBossState is error.");
                    break;
                case WorldBossState.NoStart:
                case WorldBossState.StartWithBossDead:
                    if (noStartTran == null || startedTran == null)
                    {
                        return;
                    }
                    noStartTran.gameObject.SetActive(true);
                    startedTran.gameObject.SetActive(false);
                    break;
                case WorldBossState.StartWithBossLive:
                    if (noStartTran == null || startedTran == null || challengeBtn == null)
                    {
                        return;
                    }
                    noStartTran.gameObject.SetActive(false);
                    startedTran.gameObject.SetActive(true);
                    break;
            }
        }
    }

    private void UseSubstituteOK(object obj)
    {
        GSNetManager.Instance.SendCGUseScapegoatBabyReq();
    }

    /// <summary>
    /// Only requests attack info; the rank list prefab is opened in OnRecvWorldBossRankListInfos
    /// when the reply comes. Refresh also calls this with null.
    /// </summary>
    private void OnClickRankBtn(GameObject obj)
    {
        GSNetManager.Instance.SendCGWorldBossAttakInfosReq();
    }

    /// <summary>
    /// The info request goes out with isClickAttack set, so its reply opens the fight result only
    /// if the boss still has blood.
    /// </summary>
    private void OnClickChallengeBtn(GameObject go)
    {
        isClickAttack = true;
        GSNetManager.Instance.SendCGWorldBossInfosReq();
        // The sound is played only when no effect is already playing. Its name is the first entry
        // of the first row of the WORLDBOSS_SOUND constant array, and it plays with a chance taken
        // from WORLDBOSS_SOUND_RATE.
        if (!SoundManager.Instance().EffectIsPlaying())
        {
            ArrayList list = ConfigInstance.Instance().GetConstantArrayById((uint)ConstantID.WORLDBOSS_SOUND);
            if (list != null && list.Count > 0)
            {
                list = list[0] as ArrayList;
                string soundName = list[0].ToString();
                if(string.IsNullOrEmpty(soundName))
                {
                    return;
                }
                uint rate = (uint)ConfigInstance.Instance().GetConstantFloatValue((uint)ConstantID.WORLDBOSS_SOUND_RATE);
                if (UIHelper.RandomChecker(rate))
                {
                    SoundManager.Instance().PlaySound(soundName);
                }
            }
        }
    }

    /// <summary>
    /// Creates the popup only once per open, but binds its buttons again on every click. The VIP
    /// check either shows the required level with an empty cost and a disabled button, or shows the
    /// cost string. The isSubstitute block at the end then sets the button text and enabled state.
    /// </summary>
    private void OnClickSubstituteBtn()
    {
        if (this.substituteObj == null)
        {
            substituteObj = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                                                                Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_Res02);
        }

        SpriteLink spLink = substituteObj.GetComponent<SpriteLink>();
        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spLink.GetButton("close").gameObject);
        btnMessage.functionName = "OnClickCloseSubstituteObj";
        btnMessage.target = gameObject;

        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spLink.GetButton("btn").gameObject);
        btnMessage.functionName = "OnClickSubStiteteBtn";
        btnMessage.target = gameObject;
        uint  vip = 0;
        if ( ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.VCT_UseScapegoatBaby, ref vip) )
        {
            if (vip > ConfigInstance.Instance().GetMyVIPLV())
            {
                spLink.GetTransform("vip").gameObject.SetActive(true);
                spLink.GetSpriteText("vip").text = "" + vip;
                spLink.GetSpriteText("cost").text = "";
                spLink.GetButton("btn").isEnabled = false;
            }
            else
            {
                spLink.GetButton("btn").isEnabled = true;
                spLink.GetTransform("vip").gameObject.SetActive(false);
                uint cost = ConfigInstance.Instance().SCGetConstantValueById((uint)ConstantID.WORLD_BOSS_PROTECT_COST);
                ConsumptionTemplate com = ConfigInstance.Instance().GetConsumption(cost);
                if (com == null)
                {
                    // Returning here also skips the used or unused button text below.
                    return;
                }
                LanguageManager.Instance.SetSpriteTextWithStringId(spLink.GetSpriteText("cost"), "static.worldBoss.substitute.cost", com.GetConsumptionString(","));
            }
        }

        if (isSubstitute)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spLink.GetSpriteText("btn"), "static.worldBoss.hasused");
            spLink.GetButton("btn").isEnabled = false;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spLink.GetSpriteText("btn"), "static.worldBoss.use");
            spLink.GetButton("btn").isEnabled = true;
        }
    }

    /// <summary>
    /// Clearing the reference makes the next substitute click create a new popup.
    /// </summary>
    private void OnClickCloseSubstituteObj()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        substituteObj = null;
    }

    private void OnClickSubStiteteBtn()
    {
        if (!isSubstitute)
        {
            GSNetManager.Instance.SendCGUseScapegoatBabyReq();
        }
    }

    /// <summary>
    /// Stores the new substitute flag. If the popup is open it updates its button, and it plays the
    /// success animation when the flag becomes true.
    /// </summary>
    public void UseSubstituteState(bool subState)
    {
        isSubstitute = subState;
        if (substituteObj != null)
        {
            SpriteLink spLink = substituteObj.GetComponent<SpriteLink>();
            if (isSubstitute)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spLink.GetSpriteText("btn"), "static.worldBoss.hasused");
                GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("static.worldBoss.substitute.success"));
                spLink.GetButton("btn").isEnabled = false;
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spLink.GetSpriteText("btn"), "static.worldBoss.use");
                spLink.GetButton("btn").isEnabled = true;
            }
        }
    }

    public override void SetDataAndRefresh(System.Object obj)
    {
        base.SetDataAndRefresh(obj);
        Refresh();       
	}

    /// <summary>
    /// Callback for GetPlayerBaseInfo; obj is the label passed as its third argument, and the cast
    /// throws if anything else is passed.
    /// </summary>
    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        UILabel labelobj = (UILabel)obj;
        if (info != null && labelobj != null)
        {
            LanguageManager.Instance.SetSpriteText(labelobj, Utility.GetStringFromUnicode(info.baseInfo.nick));
        }
    }

    /// <summary>
    /// Refresh runs on every update. The timer subtracts the interval rather than resetting, so an
    /// elapsed time of 5.02 leaves 0.02 toward the next request.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();
        Refresh();

        m_Elapse += Time.deltaTime;
        if (m_Elapse >= CHECK_RQUESTTIME)
        {
            WorldBossTemplate wbt = ConfigInstance.Instance().GetWorldBossTime();
            if (wbt != null)
            {
                if (isBossLive)
                {
                    GSNetManager.Instance.SendCGWorldBossInfosReq();
                }
            }

            m_Elapse -= CHECK_RQUESTTIME;
        }
    }

    public void OnRecvWorldBossInfo(protocol.GCWorldBossInfosAck data)
    {
        if (data == null)
        {
            return;
        }

        // These fields are updated before the branch below, so Refresh sees them even when a
        // lookup later returns early.
        bossMaxHP = data.max_blood;
        // A blood value of 0 counts as dead, which switches Refresh to the dead branch and stops
        // the periodic requests.
        isBossLive = data.blood > 0 ? true : false;
        isSubstitute = data.is_scapegoat_baby;
        if (isSubstitute)
        {   
            startSubTran.gameObject.SetActive(true);
        }
        else
        {
            startSubTran.gameObject.SetActive(false);           
        }
        if (isClickAttack)
        {
            if (data.blood > 0)
            {
                GameObject fightResultObj = (GameObject)UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_01)) as GameObject;
                GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, fightResultObj);
            }
            isClickAttack = false;
        }
        else
        {

            // The portrait is found through a chain of lookups: monster, then leader item, then
            // warrior, then fight animation. A missing link returns at once and skips the HP and
            // last-hit updates and the final Refresh.
            mb = ConfigInstance.Instance().GetMonsterById(data.boss_id);

            ItemBase itemBase = ConfigInstance.Instance().GetItem(mb.leaderInfo.warriorItemId);
            if (itemBase == null)
            {
                return;
            }
            WarriorBase wb = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);
            if (wb == null)
            {
                return;
            }

            FightAnimaBase fa = ConfigInstance.Instance().GetFightAnimaById(wb.fightAnimId);
            if (fa == null)
            {
                return;
            }

            if(image != null)
            {
                WarriorDynAtlasManager.Instance.SetSprite(image, fa.m_ImageAtlasPath, fa.m_ImageSpriteName);
            }                

            if (data.blood > 0)
            {
                uint hurtRate = 0;
                if (spriteLink != null)
                {
                    uint blood = data.blood;

                    // Checks blood against a percentage of max HP from LIFE_PERCENT_NOTICE; with
                    // max 1,000,000 and 20, the threshold is 1,000,000 * 20 / 100 = 200,000.
                    if (((long)blood) <=
                        ((long)bossMaxHP) * ((int)ConfigInstance.Instance().GetConstantFloatValue((uint)ConstantID.LIFE_PERCENT_NOTICE)) / 100
                        && hurtRate == 0)
                    {
                        hurtRate = blood;
                    }

                    string bossHPNum = string.Empty;
                    uint currentSliderValue = 0;

                    bossHPNum = blood.ToString() + " / " + bossMaxHP.ToString();
                    currentSliderValue = blood;

                    bossHP.text = bossHPNum;
                    // The fill is the fraction of HP left; for example 250000 / 1000000 sets the
                    // slider to 0.25.
                    hpTran.GetComponent<UISlider>().sliderValue = (((float)currentSliderValue) / bossMaxHP);

                    playerNum.text = "" + data.count;
                }
            }
            else
            {
                if (mb != null && bossName != null)
                {
                    ItemBase itemBaseMonster = ConfigInstance.Instance().GetItem(mb.leaderInfo.warriorItemId);
                    if (itemBaseMonster != null)
                    {
                        LanguageManager.Instance.SetSpriteText(bossName, itemBaseMonster.m_ItemName);
                    }
                }
            
                // A last_hurt_role of 0 means no killer was recorded, so the no-kill text is
                // shown. Otherwise the reward is worked out from the leader level and boss_id
                // modulo BOSSID_OFFSET, and the killer's nickname reaches finalAttack later
                // through OnPlayerBaseInfoGot.
                if (data.last_hurt_role == 0)
                {
                    lastHurtTran.gameObject.SetActive(false);
                    LanguageManager.Instance.SetSpriteTextWithStringId(noKill, "static.worldboss.noKill");
                }
                else
                {
                    lastHurtTran.gameObject.SetActive(true);
                    noKill.text = "";
                    awardInfo.text = "" + LuaCalcValue.CalcGetWorldBossLastHurtReward(mb.leaderInfo.level, (data.boss_id % (uint)BossId.BOSSID_OFFSET));
                    LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.last_hurt_role, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), finalAttack);
                }
            }
        }
        // Refreshing here lets the panel follow the new isBossLive value at once, without waiting
        // for the next update.
        Refresh();
    }

	/// <summary>
	/// Opens the rank list prefab only when the reply holds at least one damage entry; otherwise it
	/// shows an error message.
	/// </summary>
	public void OnRecvWorldBossRankListInfos( protocol.GCWorldBossAttakInfosAck data )
	{
        if (data == null)
        {
            return;
        }
        
        if (data.hurt_info.Count > 0)
        {
            GameObject rankListObj = (GameObject)UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_Res)) as GameObject;
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, rankListObj);
        }
        else
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.worldboss.noRankInfo"), string.Empty);
        }
	}
}
