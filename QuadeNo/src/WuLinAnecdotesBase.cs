/*
 * Shows and drives a daily reading card built from the hero's consecrate info. Awake caches the
 * labels, sprites and buttons from the SpriteLink. Refresh runs on start, on each OnUpdate and
 * after new data. It derives one of four states from the day of the last consecrate and the
 * sign-reward cooldown, updates the countdown, and passes the state to RefreshInfoWithState, which
 * redraws the layout only when the state changes. The read button sends a sign-in request. Once
 * the cooldown ends, the reward button first opens a reading dialog; closing it sets isRead, which
 * moves the card to the claim state. Claiming sends the online-reward request, and
 * OnRecvOnlineReward clears isRead again.
 */
using UnityEngine;
using System.Collections;
using System;
using data;
using System.Collections.Generic;

public class WuLinAnecdotesBase : IAdventureBase
{
    /// <summary>
    /// None is only the starting value. NoBrowse means the last consecrate was on an earlier day.
    /// HasBrowseWithTime means the reward cooldown is still running. After the cooldown,
    /// HasBrowseWithRead applies until the dialog is read, then HasBrowseWithReward.
    /// </summary>
    private enum WuLinAnecdotesState
    { 
        None = 0,
        NoBrowse,
        HasBrowseWithTime,
        HasBrowseWithReward,
        HasBrowseWithRead,
    }
    private SpriteLink spriteLink;

    private UILabel tips;
    private UILabel readDays;
    private UILabel rewardItem01;
    private UILabel rewardItem02;
    private UILabel btnName;
    private UILabel lastTime;
    private UILabel stateText;
    private UILabel sleepTime;

    private UIButton readBtn;
    private UIButton rewardBtn;
    private UISprite itemIcon01;
    private UISprite itemIcon02;

    private UISprite quality01;
    private UISprite quality02;

    private Transform rewardTrans;

    /// <summary>
    /// The last state drawn, starting at None; comparing against it keeps RefreshInfoWithState from
    /// rebuilding the layout on every update.
    /// </summary>
    private WuLinAnecdotesState state;

    /// <summary>
    /// Set when the reading dialog closes and cleared by OnRecvOnlineReward; it decides between the
    /// Read and Reward states once the cooldown is over.
    /// </summary>
    private bool isRead;

    /// <summary>
    /// Holds the open reading dialog; while it is non-null a second click opens no other dialog.
    /// </summary>
    private GameObject readObj;

	void Awake () 
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();

        tips = spriteLink.GetSpriteText("tips");
        readDays = spriteLink.GetSpriteText("readDays");
        rewardItem01 = spriteLink.GetSpriteText("item01");
        rewardItem02 = spriteLink.GetSpriteText("item02");
        btnName = spriteLink.GetSpriteText("btnName");
        lastTime = spriteLink.GetSpriteText("lastTime");
        sleepTime = spriteLink.GetSpriteText("sleepTime");
        stateText = spriteLink.GetSpriteText("state");

        itemIcon01 = spriteLink.GetPackedSprite("icon01");
        UIHelper.InitRewardParamSprite(itemIcon01, EParamAwardType.PAT_Coin);
        itemIcon02 = spriteLink.GetPackedSprite("icon02");
        quality01 = spriteLink.GetPackedSprite("quality01");
        quality02 = spriteLink.GetPackedSprite("quality02");

        readBtn = spriteLink.GetButton("read");
        UIButtonMessage readMsg = UIButtonMessage.AttachUIButtonMessageForGO(readBtn.gameObject);
        readMsg.functionName = "OnClickReadBtn";
        readMsg.target = gameObject;
        // Stays disabled until the NoBrowse state enables it.
        readBtn.isEnabled = false;
        rewardBtn = spriteLink.GetButton("reward");

        rewardTrans = spriteLink.GetTransform("rewardTrans");
	}

    protected override void OnStart()
    {
        base.OnStart();
        Refresh();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
    }

    public override void Refresh()
    {
        base.Refresh();
        PBConsecrate consectratePara = HeroData.Instance.GetConsectateInfo();
        if (consectratePara == null)
        {
            return;
        }

        DateTime lastConsectrateTime = LocalServerTimeManager.ConvertIntDateTime(consectratePara.last_consecrate_time);
        uint lastZero = LocalServerTimeManager.Instance.GetZeroStamp(consectratePara.last_consecrate_time);
        DateTime nowTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint nowZero = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());

        SignInRewardTemplate signInTemplate = ConfigInstance.Instance().GetSignInRewardTemplateByIndex(consectratePara.sign_tmpl_index);
        if (signInTemplate == null)
        {
            return;
        }

        WuLinAnecdotesState nowState = WuLinAnecdotesState.None;
        // Different midnight stamps mean the last consecrate was on another day, so NoBrowse is
        // chosen whatever the cooldown says.
        if (lastZero != nowZero)
        {
            nowState = WuLinAnecdotesState.NoBrowse;
        }
        else
        {
            // Cooldown test: with last_sign_reward_time 1000 and m_CD 600, a now of 1700 passes
            // (1600 < 1700), while a now of exactly 1600 still counts as waiting.
            if (consectratePara.last_sign_reward_time + signInTemplate.m_CD < LocalServerTimeManager.Instance.GetNowTime())
            {
                if (isRead)
                {
                    nowState = WuLinAnecdotesState.HasBrowseWithReward;
                }
                else
                {
                    nowState = WuLinAnecdotesState.HasBrowseWithRead;
                }             
            }
            else
            {
                nowState = WuLinAnecdotesState.HasBrowseWithTime;
                // The countdown is rewritten on every Refresh, even when the state does not
                // change. If the label is missing, the method returns before RefreshInfoWithState
                // runs.
                if (lastTime == null)
                {
					return;
                }
                lastTime.text = string.Empty;
                int second = 0;
                // Remaining seconds = last reward + CD − now. For example, 1000 + 600 − 1500 gives
                // 100 seconds for IntToTime. At exactly zero the label stays empty.
                if (consectratePara.last_sign_reward_time + signInTemplate.m_CD - LocalServerTimeManager.Instance.GetNowTime() > 0)
                {
                    second = (int)(consectratePara.last_sign_reward_time + signInTemplate.m_CD - LocalServerTimeManager.Instance.GetNowTime());
                }
                if (second > 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(lastTime, "static.wulinAnecdotes.lastTime", Utility.IntToTime(second));
                    lastTime.MakePixelPerfect();
                }
            }
        }

        RefreshInfoWithState(nowState, consectratePara);
    }

    private void RefreshInfoWithState(WuLinAnecdotesState nowState, PBConsecrate con)
    {
        // Both templates are needed; if either is missing, the error is logged and state is left
        // unchanged, so a later Refresh retries the transition.
        ConsecrateTemplate pTem = ConfigInstance.Instance().GetConsecrateTemplateByID(con.consecrate_tmpl_id);
        SignInRewardTemplate signInRewardTem = ConfigInstance.Instance().GetSignInRewardTemplateByIndex(con.sign_tmpl_index);
        if (pTem == null || signInRewardTem == null)
        {
            Debug.LogError("There is some error in consecrate or signinReward.");
            return;
        }
        UIButtonMessage msg = null;
        // The whole layout is rebuilt only on a transition, so each branch must set every widget
        // that differs between states.
        if (state != nowState)
        {
            state = nowState;
            switch (state)
            {
                case WuLinAnecdotesState.None:
                    Debug.LogError("WuLinAnecdotesState is error.");
                    break;
                case WuLinAnecdotesState.NoBrowse:
                    // A new day hides the reward area and lets the player press read.
                    rewardTrans.gameObject.SetActive(false);
                    readBtn.isEnabled = true;
                    LanguageManager.Instance.SetSpriteTextWithStringId(tips, "static.wulinAnecdotes.tips", pTem.m_Days);
                    LanguageManager.Instance.SetSpriteTextWithStringId(readDays, "static.wulinAnecdotes.info",
                        con.consecrate_days, pTem.m_Days);
                    break;
                case WuLinAnecdotesState.HasBrowseWithRead:
                    lastTime.text = string.Empty;
                    sleepTime.text = string.Empty;
                    rewardBtn.gameObject.SetActive(true);
                    rewardTrans.gameObject.SetActive(true);
                    readBtn.isEnabled = false;
                    LanguageManager.Instance.SetSpriteTextWithStringId(stateText, "static.wulinAnecdotes.canReward");
                    LanguageManager.Instance.SetSpriteTextWithStringId(tips, "static.wulinAnecdotes.tips", pTem.m_Days);
                    LanguageManager.Instance.SetSpriteTextWithStringId(readDays, "static.wulinAnecdotes.info",
                        con.consecrate_days, pTem.m_Days);
                    LanguageManager.Instance.SetSpriteTextWithStringId(btnName, "static.wulinAnecdotes.read");
                    // functionName is set again on each transition, so the same reward button
                    // calls the handler for the current state.
                    msg = UIButtonMessage.AttachUIButtonMessageForGO(rewardBtn.gameObject);
                    msg.functionName = "OnClickOnlineGiftWithRead";
                    msg.target = gameObject;
                    // Before the dialog is read, the card shows the template's coin amount and a
                    // generic golden "mysterious" item rather than the real reward.
                    rewardItem01.text = "+" + signInRewardTem.m_Coin;
                    UIHelper.InitRewardParamSprite(itemIcon01, EParamAwardType.PAT_Coin);
                    LanguageManager.Instance.SetSpriteTextWithStringId(rewardItem02, "static.wulinAnecdotes.mysterious");
                    UIHelper.InitSprite(itemIcon02, "Texture02/02Items", "052ShengMi");
                    UIHelper.SetQualitySpriteByQuality(quality02, (uint)EItemQuality.IQ_GOLDEN);
                    break;
                // rewardItem01 is not rewritten here, so it keeps the coin text from an earlier
                // state; the second slot shows the actual reward from sign_reward.
                case WuLinAnecdotesState.HasBrowseWithReward:
                    sleepTime.text = string.Empty;
                    rewardBtn.gameObject.SetActive(true);
                    rewardTrans.gameObject.SetActive(true);
                    LanguageManager.Instance.SetSpriteTextWithStringId(stateText, "static.wulinAnecdotes.canReward");
                    LanguageManager.Instance.SetSpriteTextWithStringId(btnName, "static.wulinAnecdotes.reward");
                    msg = UIButtonMessage.AttachUIButtonMessageForGO(rewardBtn.gameObject);
                    msg.functionName = "OnClickOnlineGiftWithReward";
                    msg.target = gameObject;
                    SetMysteriousItemInfo(con.sign_reward);
                    break;
                case WuLinAnecdotesState.HasBrowseWithTime:
                    // While waiting, the reward button is hidden and sleepTime shows the no-reward
                    // text beside the countdown.
                    lastTime.gameObject.SetActive(true);
                    rewardBtn.gameObject.SetActive(false);
                    LanguageManager.Instance.SetSpriteTextWithStringId(sleepTime, "static.wulinAnecdotes.noReward");
                    LanguageManager.Instance.SetSpriteTextWithStringId(stateText, "static.wulinAnecdotes.canReward");
                    LanguageManager.Instance.SetSpriteTextWithStringId(tips, "static.wulinAnecdotes.tips", pTem.m_Days);
                    LanguageManager.Instance.SetSpriteTextWithStringId(readDays, "static.wulinAnecdotes.info",
                        con.consecrate_days, pTem.m_Days);
                    rewardItem01.text = "+" + signInRewardTem.m_Coin;
                    LanguageManager.Instance.SetSpriteTextWithStringId(rewardItem02, "static.wulinAnecdotes.mysterious");
                    UIHelper.InitSprite(itemIcon02, "Texture02/02Items", "052ShengMi");
                    UIHelper.SetQualitySpriteByQuality(quality02, (uint)EItemQuality.IQ_GOLDEN);
                    break;
                default:
                    break;
            }
        }
    }

    private void SetMysteriousItemInfo(PBLootReward reward)
    {
        if (reward != null)
        {
            // Counts entries per template id across every reward list; each equip, form book,
            // org_air, skill, warrior card and word adds 1.
            Dictionary<uint, uint> tempDic = new Dictionary<uint, uint>();
            for (int i = 0; i < reward.equips.Count; ++i)
            {
                uint tempID = reward.equips[i].template_id;
                if (!tempDic.ContainsKey(tempID))
                {
                    tempDic[tempID] = 1;
                }
                else
                {
                    tempDic[tempID]++;
                }
            }

            for (int i = 0; i < reward.form_book.Count; ++i)
            {
                uint tempID = reward.form_book[i].template_id;
                if (!tempDic.ContainsKey(tempID))
                {
                    tempDic[tempID] = 1;
                }
                else
                {
                    tempDic[tempID]++;
                }
            }

            for (int i = 0; i < reward.org_air.Count; ++i)
            {
                uint tempID = reward.org_air[i].template_id;

                if (!tempDic.ContainsKey(tempID))
                {
                    tempDic[tempID] = 1;
                }
                else
                {
                    tempDic[tempID]++;
                }
            }
            for (int i = 0; i < reward.skill.Count; ++i)
            {
                uint tempID = reward.skill[i].template_id;

                if (!tempDic.ContainsKey(tempID))
                {
                    tempDic[tempID] = 1;
                }
                else
                {
                    tempDic[tempID]++;
                }
            }

            for (int i = 0; i < reward.warrior_cards.Count; ++i)
            {
                uint tempID = reward.warrior_cards[i].base_warrior.template_id;

                if (!tempDic.ContainsKey(tempID))
                {
                    tempDic[tempID] = 1;
                }
                else
                {
                    tempDic[tempID]++;
                }
            }

            for (int i = 0; i < reward.words.Count; ++i)
            {
                uint tempID = reward.words[i].template_id;

                if (!tempDic.ContainsKey(tempID))
                {
                    tempDic[tempID] = 1;
                }
                else
                {
                    tempDic[tempID]++;
                }
            }

            for (int i = 0; i < reward.template_awards.Count; ++i)
            {
                uint tempID = reward.template_awards[i].template_id;
                if (!tempDic.ContainsKey(tempID))
                {
                    // Template awards start at 0 and add their num. For example, an award of id 5
                    // with num 3 plus one equip of id 5 gives 4; an award with num 0 and no other
                    // entry stays 0 and is skipped below.
                    tempDic[tempID] = 0;
                }
                tempDic[tempID] += reward.template_awards[i].num;
            }

            // Shows only the first id that has a nonzero count and a config entry, then stops;
            // which id comes first follows Dictionary enumeration order, which is not defined.
            foreach (uint item in tempDic.Keys)
            {
                uint itemCount = tempDic[item];
                if (tempDic[item] == 0)
                {
                    continue;
                }
                ItemBase itemConfig = ConfigInstance.Instance().GetItem(item);

                if (itemConfig == null)
                {
                    continue;
                }
                IconDynAtlasManager.Instance.SetSprite(itemIcon02, itemConfig.m_AtlasPath,
                    itemConfig.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(quality02, (uint)itemConfig.Quality);
                LanguageManager.Instance.SetSpriteText(rewardItem02,
                    Consts.ItemQualityColorStr[(EItemQuality)itemConfig.Quality] + itemConfig.m_ItemName + "[-]");

                // Stores the item id on the icon's message so OnClickCheckReward can read it back
                // when the icon is clicked.
                UIButtonMessage msg = itemIcon02.GetComponent<UIButtonMessage>();
                msg.target = gameObject;
                msg.functionName = "OnClickCheckReward";
                msg.data = item;
                break;
            }
        }
    }

    void OnClickReadBtn(GameObject go)
    {
        // The sound is only considered when no effect is already playing; every path still sends
        // exactly one sign-in request.
        if (!SoundManager.Instance().EffectIsPlaying())
        {
            ArrayList list = ConfigInstance.Instance().GetConstantArrayById(214);
            if (list != null) 
            {
                if (list.Count > 4)
                {
                    // Element 4 of the constant array is itself an ArrayList whose first element
                    // is the sound name.
                    list = list[4] as ArrayList;
					string sound = list[0].ToString();
					// An empty sound name sends the request at once and returns, skipping the
					// random roll.
					if (string.IsNullOrEmpty(sound))
					{
						GSNetManager.Instance.SendCGSignInReq();
						return;
					}
                    // The configured value is truncated to a whole number and passed to
                    // RandomChecker as the chance that the sound plays.
                    uint percent = (uint)ConfigInstance.Instance().GetConstantFloatValue(212);
                    if (UIHelper.RandomChecker(percent))
                    {
                        SoundManager.Instance().PlaySound(sound);
                    }
                }
            }
        }

        GSNetManager.Instance.SendCGSignInReq();
    }

    void OnClickOnlineGiftWithRead(GameObject go)
    {
        WuLinAnecdotesTemplate pTem = ConfigInstance.Instance().GetOneAnecdoteTemplate();

        // Opens the dialog only when a template exists and no dialog is already open.
        if (pTem != null && readObj == null)
        {
            readObj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_04WuLinYiShiLu_Res)) as GameObject;
            GameSceneController.Instance.ShowCustomModalDialog(
                GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, readObj);

            SpriteLink link = readObj.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("title"), pTem.m_Title);
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("info"), pTem.m_Info);
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("type"), pTem.m_type);
            // Both the close and exit buttons end in OnClickCloseModalDialog, so either one marks
            // the text as read.
            UIHelper.InitButton(link, gameObject, "close", LanguageManager.Instance.GetTextById("static.wulinAnecdotes.ok"), "OnClickCloseModalDialog", 10);
            UIHelper.InitButton(link, gameObject, "exit", string.Empty, "OnClickCloseModalDialog", 10);
        }
    }

    void OnClickCloseModalDialog(GameObject go)
    {
        // Clearing readObj allows a new dialog, and setting isRead makes the next Refresh move
        // from Read to Reward and rebind the button.
        readObj = null;
        isRead = true;
        UIButton button = go.GetComponent<UIButton>();
        int layer = (int)button.data;
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnClickOnlineGiftWithReward(GameObject go)
    {
        // isRead stays set until OnRecvOnlineReward is called, so the card keeps the claim layout
        // while the request is pending.
        GSNetManager.Instance.SendCGOnlineRewardReq();
    }

    public void OnRecvOnlineReward()
    {
        // Resetting isRead means that the next time the cooldown ends, the card goes through the
        // Read state again.
        isRead = false;
    }

    void OnClickCheckReward(GameObject go)
    {
        // The uint id placed in data by SetMysteriousItemInfo.
        uint id = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(id);
    }

    public override void SetDataAndRefresh(object obj)
    {
        base.SetDataAndRefresh(obj);
        Refresh();
    }
}
