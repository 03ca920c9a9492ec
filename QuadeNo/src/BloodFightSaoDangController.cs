/*
 * Runs the automatic blood fight mop-up dialog. A timed loop sends one mop-up request, waits for
 * its ack, adds a result row to a scroll list, and schedules the next request two seconds later.
 * Sleep, SendMopUpReq and OnRecvMopUpResult form that loop, gated by the shared play flag;
 * awaitingAck stops a resume from queuing a second request while one is pending. A spot whose
 * template has type 2 halts the loop for a buff choice, and AddBuffInfoToList restarts it. A lost
 * fight, or passing yesterday's best spot, ends the loop and turns the start button into a close
 * button.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

public class BloodFightSaoDangController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no dialog object exists;
    /// callers must check it.
    /// </summary>
    static BloodFightSaoDangController instance;

    public static BloodFightSaoDangController Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spritelink;
    private ScrollList list;

    private bool isFail = false;
    /// <summary>
    /// True while the loop runs. Pausing, a lost fight and a type 2 spot flip it with !play;
    /// resuming and AddBuffInfoToList flip it back.
    /// </summary>
    private bool play = true;
    /// <summary>
    /// Set when a request goes out and cleared when its ack arrives, even a null ack. OnClickStart
    /// reads it so that resuming during a pending request schedules nothing extra.
    /// </summary>
    private bool awaitingAck = false;

    /// <summary>
    /// Lowest row placed so far; the next row is laid out below it. Null until the first row
    /// arrives.
    /// </summary>
    private Transform lastTrans;

    void Awake()
    {
        instance = this;
        spritelink = gameObject.GetComponent<SpriteLink>();
        // UIButtonMessage calls OnClickClose by name on this object when the close button is
        // clicked.
        UIButtonMessage btnMsgCom = spritelink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
        btnMsgCom.target = gameObject;
        btnMsgCom.functionName = "OnClickClose";

        list = spritelink.GetScroll("list");
    }

    // Use this for initialization
    void Start()
    {
        UIButtonMessage btnMsgCom = spritelink.GetButton("start").gameObject.AddComponent<UIButtonMessage>();
        btnMsgCom.target = gameObject;
        btnMsgCom.functionName = "OnClickStart";
        // The label starts as "pause" because the loop is already running from the Sleep call
        // below.
        LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(spritelink.GetButton("start").gameObject), "static.pause");

        // The first request goes out only after the two-second delay.
        Sleep();
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Reached from the close button, and from the start button once a lost fight or MopUpOver has
    /// rebound it.
    /// </summary>
    void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        if (BloodFightPanel.Instance != null)
        {
            BloodFightPanel.Instance.SaoDangIsOver();
        }
    }

    /// <summary>
    /// Stacks rows top-down, each 5 units below the previous row's height. Example: the first row
    /// sits at y=0 and is 100 tall, so the second goes to y=-105.
    /// </summary>
    void SetPosAndAddBoxCollider(Transform nowTrans)
    {
        if (lastTrans == null)
        {
            nowTrans.transform.localPosition = Vector3.zero;
            lastTrans = nowTrans;
            return;
        }

        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(lastTrans);
        nowTrans.transform.localPosition = new Vector3(0, lastTrans.localPosition.y - (b.max.y - b.min.y) - 5f, 0);
        // The previous row gets its widget collider only now that a row follows it. The final row
        // of a finished run gets one in MopUpOver instead.
        NGUITools.AddWidgetCollider(lastTrans.gameObject);
        lastTrans = nowTrans;

        b = NGUIMath.CalculateRelativeWidgetBounds(nowTrans);
        UIPanel panel = list.panel.gameObject.GetComponent<UIPanel>();
        // Scrolls when the new row's bottom falls below the clip region. Example: clip y=0 and
        // height 300 give a bottom edge of -150. A 100-tall row at y=-105 reaches -205, so the
        // panel springs to 105 - 150 + 100 = 55.
        if (lastTrans.localPosition.y - (b.max.y - b.min.y) < panel.baseClipRegion.y - panel.baseClipRegion.w / 2)
        {
            SpringPanel.Begin(panel.gameObject, new Vector3(0, -lastTrans.localPosition.y - panel.baseClipRegion.w / 2 + (b.max.y - b.min.y), 0), 8f);
        }
    }

    /// <summary>
    /// Toggles between pause and resume, with the button label showing the action a click will take
    /// next.
    /// </summary>
    void OnClickStart()
    {
        if (play == false)
        {
            // Resuming waits the usual 2 seconds rather than sending at once. If a request is still
            // awaiting its ack, the ack schedules the next request instead.
            play = !play;
            if (!awaitingAck)
            {
                Sleep();
            }

            LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(spritelink.GetButton("start").gameObject), "static.pause");
        }
        else
        {
            play = !play;
            // Cancels a pending SendMopUpReq. An ack already in flight still arrives and adds its
            // row, but with play false no new request is scheduled.
            CancelInvoke();

            LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(spritelink.GetButton("start").gameObject), "static.start");
        }
    }

    /// <summary>
    /// Handles one mop-up ack: builds a row showing the result and rewards, then decides whether to
    /// end the run, stop, or schedule the next request.
    /// </summary>
    public void OnRecvMopUpResult(GCBloodFightMopUpAck data)
    {
        // Cleared before the null check, so a null ack also lets a later resume schedule a
        // request.
        awaitingAck = false;

        if(data == null)
        {
            return;
        }

        GameObject newObj = NGUITools.AddChild(list.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes));
        SpriteLink sprite = newObj.GetComponent<SpriteLink>();

        if (data.win == true)
        {
            Transform point = sprite.GetTransform("point");
            point.gameObject.SetActive(true);

            Transform dropText = sprite.GetTransform("dropText");

            // Looks up the template of the current spot minus one. Its type picks the layout: type
            // 1 shows points and stars, type 3 a box message.
            uint bloodId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot) - 1;
            BloodFightTemplate bloodTemplate = ConfigInstance.Instance().GetBlootFightBaseById(bloodId);

            dropText.gameObject.SetActive(true);

            if (bloodTemplate.type == 1u)
            {
                uint point_num = 0;
                // Shows 0 points when the looked-up id is 0.
                if(bloodId != 0)
                {
                    point_num = ConfigInstance.Instance().GetBlootFightBaseById(bloodId).point;
                }

                LanguageManager.Instance.SetSpriteTextWithStringId(point.FindChild("num").GetComponent<UILabel>(), "static.bloodFight.saodangInfo.point", point_num);

                dropText.FindChild("Star").gameObject.SetActive(true);
                // The star count shown is stars times factor; for example, 3 stars with factor 2
                // shows "6".
                dropText.FindChild("Star/star").GetComponent<UILabel>().text = "" + data.stars * data.factor;
            }
            else if(bloodTemplate.type == 3u)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(point.FindChild("num").GetComponent<UILabel>(), "static.bloodFight.saodangInfo.box");
                dropText.FindChild("Star").gameObject.SetActive(false);
            }

            if (data.rewards != null)
            {
                Transform dropItem = sprite.GetTransform("dropItem");
                dropItem.gameObject.SetActive(true);

                // Item rewards from every category, merged into per-template counts.
                Dictionary<uint, uint> tempDic = GetTemplateList(data.rewards);

                uint itemIndex = 0;
                foreach (uint id in tempDic.Keys)
                {
                    // Only four slots exist, Item0 to Item3. The index advances only when a slot
                    // is filled, so zero counts and unknown items take no slot.
                    if(itemIndex >= 4)
                    {
                        break;
                    }

                    uint num = tempDic[id];
                    if(num == 0)
                    {
                        continue;
                    }

                    ItemBase item = ConfigInstance.Instance().GetItem(id);

                    if (item == null)
                    {
                        continue;
                    }

                    GameObject subItemObj = dropItem.FindChild(string.Format("Item{0}", itemIndex)).gameObject;
                    subItemObj.SetActive(true);

                    SpriteLink subSprite = subItemObj.GetComponent<SpriteLink>();
                    IconDynAtlasManager.Instance.SetSprite(subSprite.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
                    UIHelper.SetQualitySpriteByQuality(subSprite.GetPackedSprite("quality"), item.Quality);

                    if (num >= 1)
                    {
                        subSprite.GetSpriteText("num").text = string.Empty + num;
                    }
                    LanguageManager.Instance.SetSpriteText(subSprite.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");

                    subSprite.GetTransform("hun").gameObject.SetActive(false);

                    // Items of type 31 also show the localized "hun" label, which every slot
                    // otherwise hides.
                    if (item.ItemType == 31u)
                    {
                        subSprite.GetTransform("hun").gameObject.SetActive(true);

                        LanguageManager.Instance.SetSpriteTextWithStringId(subSprite.GetSpriteText("hun"), "acupoint.hun");
                    }

                    SetRewardItemShowEffect(subItemObj, itemIndex);

                    itemIndex++;
                }

                // Parameter awards fill whatever slots the items left. Type 13 is skipped. Each is
                // shown with green quality and a name localized by its enum name.
                for (int tempIndex = 0; tempIndex < data.rewards.param_awards.Count; tempIndex++)
                {
                    if(itemIndex >= 4)
                    {
                        break;
                    }

                    if(data.rewards.param_awards[tempIndex].param_award_type == 13u)
                    {
                        continue;
                    }

                    GameObject subItemObj = dropItem.FindChild(string.Format("Item{0}", itemIndex)).gameObject;
                    subItemObj.SetActive(true);

                    SpriteLink subSprite = subItemObj.GetComponent<SpriteLink>();
                    UIHelper.InitRewardParamSprite(subSprite.GetPackedSprite("icon"), (EParamAwardType)data.rewards.param_awards[tempIndex].param_award_type);
                    UIHelper.SetQualitySpriteByQuality(subSprite.GetPackedSprite("quality"), (uint)EItemQuality.IQ_GREEN);
                    
                    if (data.rewards.param_awards[tempIndex].value >= 1)
                    {
                        subSprite.GetSpriteText("num").text = string.Empty + data.rewards.param_awards[tempIndex].value;
                    }
                    
                    LanguageManager.Instance.SetSpriteText(subSprite.GetSpriteText("name"), Consts.ItemQualityColorStr[EItemQuality.IQ_GREEN] + LanguageManager.Instance.GetTextById(((EParamAwardType)data.rewards.param_awards[tempIndex].param_award_type).ToString()) + "[-]");
                    
                    subSprite.GetTransform("hun").gameObject.SetActive(false);

                    SetRewardItemShowEffect(subItemObj, itemIndex);

                    itemIndex++;
                }

                // Hides the whole drop area when no slot was filled.
                if(itemIndex <= 0)
                {
                    dropItem.gameObject.SetActive(false);
                }
            }

            SetPosAndAddBoxCollider(newObj.transform);
        }
        else
        {
            sprite.GetTransform("text").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(sprite.GetSpriteText("text"), "static.bloodFight.saodangInfo.fail");

            // On a lost fight, play is flipped so nothing more is scheduled. The start button
            // keeps the UIButtonMessage added in Start, now calling OnClickClose.
            isFail = !isFail;

            play = !play;

            GameObject btnObj = spritelink.GetButton("start").gameObject;

            LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(btnObj.gameObject), "saodang.close");
            UIButtonMessage subBtnMsge = btnObj.GetComponent<UIButtonMessage>() == null ? btnObj.AddComponent<UIButtonMessage>() : btnObj.GetComponent<UIButtonMessage>();
            subBtnMsge.functionName = "OnClickClose";

            SetPosAndAddBoxCollider(newObj.transform);

            return;
        }

        // Once the current spot passes yesterday's best, the run ends with MopUpOver and no
        // further request is sent.
        if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot) > HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightYestodayBestSpots))
        {
            MopUpOver();
            return;
        }

        // If the player paused while this ack was pending, nothing is scheduled here. A later
        // resume calls Sleep, because awaitingAck is now false.
        if (play)
        {
            Sleep();
        }
    }

    /// <summary>
    /// Adds a bounce tween that shrinks the slot from scale 2 to 0.6 in 0.2 s. The delay is index
    /// times 0.1, so slot 3 starts at 0.3 s.
    /// </summary>
    void SetRewardItemShowEffect(GameObject go,uint index)
    {
        if (go != null)
        {
            TweenScale ts = go.gameObject.AddComponent<TweenScale>();
            ts.from = new Vector3(2f, 2f, 1f);
            ts.to = new Vector3(0.6f, 0.6f, 1f);
            ts.duration = .2f;
            ts.delay = index*0.1f;
            ts.method = UITweener.Method.BounceOut;
        }
    }

    /// <summary>
    /// Maps each template id to a count. Entries in equips, form_book, org_air, skill,
    /// warrior_cards and words add 1 each, and the same id merges across categories.
    /// </summary>
    private Dictionary<uint, uint> GetTemplateList(data.PBLootReward reward)
    {
        Dictionary<uint, uint> tempIDList = new Dictionary<uint, uint>();

        for (int tempIndex = 0; tempIndex < reward.equips.Count; tempIndex++)
        {
            uint id = reward.equips[tempIndex].template_id;

            if (!tempIDList.ContainsKey(id))
            {
                tempIDList[id] = 1;
            }
            else
            {
                tempIDList[id]++;
            }
        }

        for (int tempIndex = 0; tempIndex < reward.form_book.Count; tempIndex++)
        {
            uint id = reward.form_book[tempIndex].template_id;

            if (!tempIDList.ContainsKey(id))
            {
                tempIDList[id] = 1;
            }
            else
            {
                tempIDList[id]++;
            }
        }

        for (int tempIndex = 0; tempIndex < reward.org_air.Count; tempIndex++)
        {
            uint id = reward.org_air[tempIndex].template_id;

            if (!tempIDList.ContainsKey(id))
            {
                tempIDList[id] = 1;
            }
            else
            {
                tempIDList[id]++;
            }
        }

        for (int tempIndex = 0; tempIndex < reward.skill.Count; tempIndex++)
        {
            uint id = reward.skill[tempIndex].template_id;

            if (!tempIDList.ContainsKey(id))
            {
                tempIDList[id] = 1;
            }
            else
            {
                tempIDList[id]++;
            }
        }

        for (int tempIndex = 0; tempIndex < reward.warrior_cards.Count; tempIndex++)
        {
            // Warrior cards carry their id on the nested base_warrior.
            uint id = reward.warrior_cards[tempIndex].base_warrior.template_id;

            if (!tempIDList.ContainsKey(id))
            {
                tempIDList[id] = 1;
            }
            else
            {
                tempIDList[id]++;
            }
        }

        for (int tempIndex = 0; tempIndex < reward.words.Count; tempIndex++)
        {
            uint id = reward.words[tempIndex].template_id;

            if (!tempIDList.ContainsKey(id))
            {
                tempIDList[id] = 1;
            }
            else
            {
                tempIDList[id]++;
            }
        }
        // Template awards add their num instead of 1. An entry starts at 0, so a num of 0 leaves a
        // count of 0, which the caller skips.
        for (int tempIndex = 0; tempIndex < reward.template_awards.Count; tempIndex++)
        {
            uint id = reward.template_awards[tempIndex].template_id;

            if (!tempIDList.ContainsKey(id))
            {
                tempIDList[id] = 0;
            }
            tempIDList[id] += reward.template_awards[tempIndex].num;
        }
        return tempIDList;
    }

    void Sleep()
    {
        // Scheduled by method name; CancelInvoke in OnClickStart removes it.
        Invoke("SendMopUpReq", 2f);
    }

    void SendMopUpReq()
    {
        // Uses the current spot itself, while the result handler looks up the spot minus one.
        uint bloodId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot);
        BloodFightTemplate bloodTemplate = ConfigInstance.Instance().GetBlootFightBaseById(bloodId);

        // A type 2 spot stops the loop and opens the buff choice instead of sending a request.
        // AddBuffInfoToList resumes it after the choice. With no panel open, the loop stays
        // stopped.
        if (bloodTemplate.type == 2u)
        {
            play = !play;
            
            if (BloodFightPanel.Instance != null)
            {
                BloodFightPanel.Instance.ShowChooseBuffUI();
            }
        }

        if (play)
        {
            awaitingAck = true;
            GSNetManager.Instance.SendCGBloodFightMopUpReq();
        }
    }

    /// <summary>
    /// Adds a row describing the chosen buff, its star cost and the stars left, then restarts the
    /// loop that SendMopUpReq stopped.
    /// </summary>
    public void AddBuffInfoToList(GCBloodFightChooseBuffAck data)
    {
        Dictionary<EFightBuffParams, string> tempStr = new Dictionary<EFightBuffParams, string>();
        tempStr[EFightBuffParams.EFB_OutterPowerRate] = LanguageManager.Instance.GetTextById("WarriorIntProps_OutterPower");
        tempStr[EFightBuffParams.EFB_InnerPowerRate] = LanguageManager.Instance.GetTextById("WarriorIntProps_InnerPower");
        tempStr[EFightBuffParams.EFB_AgilityPowerRate] = LanguageManager.Instance.GetTextById("WarriorIntProps_AgilityPower");
        tempStr[EFightBuffParams.EFB_DefencePowerRate] = LanguageManager.Instance.GetTextById("WarriorIntProps_StaminaPower");
        tempStr[EFightBuffParams.EFP_MaxHpRate] = LanguageManager.Instance.GetTextById("WarriorIntProps_Blood");
        GameObject go = NGUITools.AddChild(list.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes));
        SpriteLink sprite = go.GetComponent<SpriteLink>();

        sprite.GetTransform("buff").gameObject.SetActive(true);

        FightBuffBase fightBuff = ConfigInstance.Instance().GetFightBuffById(data.chosen_buff);

        // Each positive value overwrites the same label, so only the last positive parameter in
        // enumeration order is shown. The percent is value / PERCENT_BASE * 100; a value equal to
        // PERCENT_BASE shows "+100%".
        foreach (EFightBuffParams key in fightBuff.allFightBuffVals.Keys)
        {
            if (fightBuff.allFightBuffVals[key] > 0)
            {
                sprite.GetTransform("buff").FindChild("value").GetComponent<UILabel>().text = "" + tempStr[key] + "+" + (float)fightBuff.allFightBuffVals[key] / Consts.PERCENT_BASE * 100f + "%";
            }
        }

        sprite.GetTransform("buff").FindChild("cost").GetComponent<UILabel>().text = "" + data.consume_stars;
        sprite.GetTransform("buff").FindChild("last").GetComponent<UILabel>().text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightCurrentStars);

        SetPosAndAddBoxCollider(go.transform);

        // Undoes the flip made at the type 2 spot and schedules the next request.
        play = !play;
        if (play)
        {
            Sleep();
        }
    }

    /// <summary>
    /// Adds the closing "over" row and turns the start button into a close button.
    /// </summary>
    public void MopUpOver()
    {
        GameObject go = NGUITools.AddChild(list.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes));
        SpriteLink sprite = go.GetComponent<SpriteLink>();

        sprite.GetTransform("text").gameObject.SetActive(true);
        LanguageManager.Instance.SetSpriteTextWithStringId(sprite.GetSpriteText("text"), "static.bloodFight.saodangInfo.over");

        SetPosAndAddBoxCollider(go.transform);
        // This final row gets its collider directly, since no following row will add one.
        NGUITools.AddWidgetCollider(go);

        GameObject btnObj = spritelink.GetButton("start").gameObject;

        LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(btnObj.gameObject), "saodang.close");
        UIButtonMessage btnMsgCom = btnObj.GetComponent<UIButtonMessage>() == null ? btnObj.AddComponent<UIButtonMessage>() : btnObj.GetComponent<UIButtonMessage>();
        btnMsgCom.functionName = "OnClickClose";
    }
}
