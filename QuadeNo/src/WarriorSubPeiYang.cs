/*
 * Drives a warrior stat-development panel through a try-then-confirm cycle against the server.
 * Awake binds five rows to five warrior stats and fills the toggles from the develop config. It
 * also takes the pill item id and the gold costs from each template's consumption and wires the
 * four buttons. The develop, reset, accept and give-up buttons only send requests. RefreshSpec
 * then reads the warrior's pending try values and chooses between the idle layout (ShowInit) and
 * the pending-result layout (ShowResult). ShowResult records which rows rose in tryDevelopProps,
 * and RefreshContentAndShowAnim turns that list into floating numbers before it rebuilds the view.
 */
using System.Collections.Generic;
using UnityEngine;

using data;
using protocol;

public class WarriorSubPeiYang : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before the panel wakes
    /// and after it is destroyed.
    /// </summary>
    static WarriorSubPeiYang instance;
    public static WarriorSubPeiYang Instance
    {
        get { return instance; }
    }

    SpriteLink spriteLink;

    /// <summary>
    /// Captured once in Awake and assigned to every develop toggle, so the toggles share one NGUI
    /// group and only one can be on at a time.
    /// </summary>
    int toggleGroup;

    //培养丹的id
    uint developPillTemplateId;

    /// <summary>
    /// Template id of the toggle that last reported "on"; it is sent as the recipe in the develop
    /// request and stays 0 until some toggle turns on.
    /// </summary>
    uint nowDevelopTemplateId;

    /// <summary>
    /// Row index (0 to 4) to displayed stat. The oldVal, afterVal, valPlus and propLabel arrays are
    /// indexed by the same row numbers, so ShowInit and ShowResult expect those arrays to hold at
    /// most five labels, since pos2Prop[i] throws for a missing key.
    /// </summary>
    Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>();

    /// <summary>
    /// Maps each displayed stat to the "increase" property id that the warrior's
    /// TryDevelopIncPropId1/2 fields hold. ShowResult uses it to find which rows a pending try
    /// changed.
    /// </summary>
    Dictionary<EWarriorIntProps, EWarriorIntProps> prop2IncProp = new Dictionary<EWarriorIntProps, EWarriorIntProps>();

    //一键培养的金币数
    List<uint> focusDevelopGold = new List<uint>();

    //尝试培养的属性加值
    List<PBUIntPair> tryDevelopProps = new List<PBUIntPair>();

    /// <summary>
    /// The maps must be filled before anything else here, because the label loop and later
    /// refreshes look rows up in pos2Prop.
    /// </summary>
    void Awake()
    {
        instance = this;
        
        pos2Prop[0] = EWarriorIntProps.WarriorIntProps_OutterPower;
        pos2Prop[1] = EWarriorIntProps.WarriorIntProps_InnerPower;
        pos2Prop[2] = EWarriorIntProps.WarriorIntProps_AgilityPower;
        pos2Prop[3] = EWarriorIntProps.WarriorIntProps_Blood;
        pos2Prop[4] = EWarriorIntProps.WarriorIntProps_StaminaPower;

        prop2IncProp[EWarriorIntProps.WarriorIntProps_OutterPower] = EWarriorIntProps.WarriorIntProps_IncDevelopOutterPower;
        prop2IncProp[EWarriorIntProps.WarriorIntProps_InnerPower] = EWarriorIntProps.WarriorIntProps_IncDevelopInnerPower;
        prop2IncProp[EWarriorIntProps.WarriorIntProps_AgilityPower] = EWarriorIntProps.WarriorIntProps_IncDevelopAgilityPower;
        prop2IncProp[EWarriorIntProps.WarriorIntProps_Blood] = EWarriorIntProps.WarriorIntProps_IncDevelopBlood;
        prop2IncProp[EWarriorIntProps.WarriorIntProps_StaminaPower] = EWarriorIntProps.WarriorIntProps_IncDevelopStaminaPower;


        spriteLink = gameObject.GetComponent<SpriteLink>();

        // Whatever group number UIToggle currently hands out is reused for all toggles below.
        toggleGroup = UIToggle.NowToggleGroup;

        //初始化属性名称
        UILabel[] propLab = spriteLink.GetLableArr("propLabel");
        // Labels whose index has no mapped stat are left as they are; the stat enum's string form
        // is used as the language string id.
        for (int i = 0; i < propLab.Length; i++)
        {
            if (pos2Prop.ContainsKey(i))
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(propLab[i], string.Empty + pos2Prop[i]);
            }
        }

        UIToggle[] togglesArr = spriteLink.GetUICheckBoxArr("peiyang");

        // The config's develop ids are paired with the "peiyang" toggles by position, so both
        // lists must have the same length.
        List<uint> templateIds = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorDevelop) as WarriorDevelopConfig).GetAllDevelopIds();

        // On a mismatch Awake returns here, before the toggles, gold labels and button messages
        // are set up, so none of the buttons will respond.
        if (templateIds.Count != togglesArr.Length)
        {
            Debug.LogError("Size not equal");
            return;
        }

        // Templates missing from the config or lacking a consumption entry are skipped. They add
        // no gold entry, so focusDevelopGold can end up shorter than templateIds.
        for (int i = 0; i < templateIds.Count; i++)
        {
            WarriorDevelopTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorDevelop) as WarriorDevelopConfig).GetWarriorDevelopTemplateByID(templateIds[i]);
            if (template == null)
            {
                continue;
            }

            uint consumeId = template.consumeId;
            ConsumptionTemplate consump = ConfigInstance.Instance().GetConsumption(consumeId);
            if (consump == null)
            {
                continue;
            }

            PBUIntPair pair = consump.GetFirstConsumptionItem();
            // Only the first template that has a consumption item sets the pill id; later
            // templates are assumed to use the same pill and are ignored for this field.
            if (developPillTemplateId == 0 && pair != null)
            {
                developPillTemplateId = pair.first;
            }

            // Gold costs are appended in template order, so entry 0 feeds the "once" label and
            // entry 1 the "ten times" label. These are the first two templates that have a
            // consumption param, not necessarily the first two toggles.
            PBUIntPair priceP = consump.GetFirstConsumptionParam();
            if (priceP != null)
            {
                focusDevelopGold.Add(priceP.second);
            }
        }

        // Each toggle carries its template id in data, which OnToggleStateChange reads back
        // through UIToggle.current.
        for (int i = 0; i < togglesArr.Length; i++)
        {
            togglesArr[i].group = toggleGroup;

            togglesArr[i].data = templateIds[i];

            EventDelegate.Set(togglesArr[i].onChange, new EventDelegate.Callback(OnToggleStateChange));

            // Marks the first toggle to start on, so that the first develop template is the
            // default selection.
            if (i == 0)
            {
                togglesArr[i].startsActive = true;
            }
        }

        UILabel goldLabel = spriteLink.GetSpriteText("focusOnceGold");
        // Each label is written only if a cost exists for it; otherwise it keeps its prefab text.
        if (focusDevelopGold.Count > 0)
        {
            goldLabel.text = string.Empty + focusDevelopGold[0];
        }
        goldLabel = spriteLink.GetSpriteText("focusTenTimesGold");
        if (focusDevelopGold.Count > 1)
        {
            goldLabel.text = string.Empty + focusDevelopGold[1];
        }

        // UIButtonMessage calls the named method on this GameObject by name, so renaming
        // OnClickDevelop, OnClickReset, OnClickGiveUp or OnClickAccept breaks these bindings
        // silently.
        UIButton peiyangBtn = spriteLink.GetButton("peiyang");
        UIButtonMessage uimsg = UIButtonMessage.AttachUIButtonMessageForGO(peiyangBtn.gameObject);
        uimsg.functionName = "OnClickDevelop";
        uimsg.target = gameObject;

        UIButton resetBtn = spriteLink.GetButton("reset");
        uimsg = UIButtonMessage.AttachUIButtonMessageForGO(resetBtn.gameObject);
        uimsg.functionName = "OnClickReset";
        uimsg.target = gameObject;

        UIButton giveupBtn = spriteLink.GetButton("giveUp");
        uimsg = UIButtonMessage.AttachUIButtonMessageForGO(giveupBtn.gameObject);
        uimsg.functionName = "OnClickGiveUp";
        uimsg.target = gameObject;

        UIButton acceptBtn = spriteLink.GetButton("accept");
        uimsg = UIButtonMessage.AttachUIButtonMessageForGO(acceptBtn.gameObject);
        uimsg.functionName = "OnClickAccept";
        uimsg.target = gameObject;
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// onChange fires for toggles turning off as well as on; only the one turning on updates the
    /// selection, so the off event from the previous toggle cannot overwrite it.
    /// </summary>
    void OnToggleStateChange(object obj)
    {
        bool val = (bool)obj;
        if (val)
        {
            //切换天赋，这里不直接发送了，而是通过培养来生效
            nowDevelopTemplateId = (uint)UIToggle.current.data;
        }
    }

    /// <summary>
    /// Refresh draws the gold the player owns; RefreshSpec draws the warrior-specific state and
    /// picks the idle or pending layout.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        Refresh();

        RefreshSpec();
    }

    //点击培养按钮响应
    void OnClickDevelop(GameObject obj)
    {
        SendCGWarriorDevelopReq();
    }

    /// <summary>
    /// Sends the reset request straight away with the current warrior's template id; it changes no
    /// local state, so the panel waits for a later refresh to show the result.
    /// </summary>
    void OnClickReset()
    {
        CGResetWarriorDevelopReq req = new CGResetWarriorDevelopReq();
        req.warrior = WarriorDetailPanel.Instance.NowWarrior.warrior.templateId;
        GSNetManager.Instance.SendData("protocol.CGResetWarriorDevelopReq", req);
    }

    void OnClickGiveUp(GameObject obj)
    {
        SendCGCancleWarriorDevelopReq();
    }

    void OnClickAccept(GameObject obj)
    {
        SendCGSaveWarriorDevelopReq();
    }

    /// <summary>
    /// Idle layout: develop and reset are visible, give-up and accept are hidden. The after and
    /// plus columns are blanked, and only current stat values are shown. It changes visibility, not
    /// isEnabled, so a level lock set earlier in RefreshSpec still applies.
    /// </summary>
    void ShowInit()
    {
        UIButton peiyangBtn = spriteLink.GetButton("peiyang");
        peiyangBtn.gameObject.SetActive(true);

        UIButton resetBtn = spriteLink.GetButton("reset");
        resetBtn.gameObject.SetActive(true);

        UIButton giveupBtn = spriteLink.GetButton("giveUp");
        giveupBtn.gameObject.SetActive(false);

        UIButton acceptBtn = spriteLink.GetButton("accept");
        acceptBtn.gameObject.SetActive(false);

        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
        UILabel[] oldValArr = spriteLink.GetLableArr("oldVal");
        for (int i = 0; i < oldValArr.Length; i++)
        {
            oldValArr[i].text = string.Empty + warrior.warrior.GetIntProp(pos2Prop[i]);
        }

        UILabel[] afterValArr = spriteLink.GetLableArr("afterVal");
        for (int i = 0; i < afterValArr.Length; i++)
        {
            afterValArr[i].text = string.Empty;
        }

        UILabel[] addValArr = spriteLink.GetLableArr("valPlus");
        for (int i = 0; i < addValArr.Length; i++)
        {
            addValArr[i].text = string.Empty;
        }
    }

    /// <summary>
    /// Pending-result layout, used while the warrior holds an unconfirmed try: only give-up and
    /// accept are visible, and each row shows old value, projected value and gain.
    /// </summary>
    void ShowResult()
    {
        UIButton peiyangBtn = spriteLink.GetButton("peiyang");
        peiyangBtn.gameObject.SetActive(false);

        UIButton resetBtn = spriteLink.GetButton("reset");
        resetBtn.gameObject.SetActive(false);

        UIButton giveupBtn = spriteLink.GetButton("giveUp");
        giveupBtn.gameObject.SetActive(true);

        UIButton acceptBtn = spriteLink.GetButton("accept");
        acceptBtn.gameObject.SetActive(true);

        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
        UILabel[] oldValArr = spriteLink.GetLableArr("oldVal");
        for (int i = 0; i < oldValArr.Length; i++)
        {
            //计算下培养之前的属性
            oldValArr[i].text = string.Empty + warrior.warrior.GetIntProp(pos2Prop[i]);
        }

        UILabel[] afterValArr = spriteLink.GetLableArr("afterVal");
        // A try changes up to two stats, held as (IncPropId1, IncValue1) and (IncPropId2,
        // IncValue2). For example, if IncPropId1 equals IncDevelopInnerPower and IncValue1 is 12,
        // row 1 with InnerPower 300 shows 312, and every other row repeats its current value.
        for (int i = 0; i < afterValArr.Length; i++)
        {
            //计算下培养之后的属性
            if (prop2IncProp[pos2Prop[i]] == (EWarriorIntProps)warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncPropId1))
            {
                afterValArr[i].text = string.Empty + (warrior.warrior.GetIntProp(pos2Prop[i]) + warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1));
            }
            else if (prop2IncProp[pos2Prop[i]] == (EWarriorIntProps)warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncPropId2))
            {
                afterValArr[i].text = string.Empty + (warrior.warrior.GetIntProp(pos2Prop[i]) + warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue2));
            }
            else
            {
                afterValArr[i].text = string.Empty + (warrior.warrior.GetIntProp(pos2Prop[i]));
            }
        }

        //清空旧的
        tryDevelopProps.Clear();
        //计算本次加的属性值
        UILabel[] addValArr = spriteLink.GetLableArr("valPlus");
        // tryDevelopProps was cleared just above, so after this loop it holds exactly the rows
        // with a positive gain from the current try.
        for (int i = 0; i < addValArr.Length; i++)
        {
            if (prop2IncProp[pos2Prop[i]] == (EWarriorIntProps)warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncPropId1))
            {
                // A matched row with a zero gain gets no plus text and no entry, so
                // RefreshContentAndShowAnim spawns nothing for it.
                if (warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1) > 0)
                {
                    // The prefix is an NGUI inline colour tag on the "+gain" text.
                    addValArr[i].text = "[026f07]+" + warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1);

                    PBUIntPair pair = new PBUIntPair();
                    // first holds the row index, not a property id; RefreshContentAndShowAnim uses
                    // it to index oldVal labels.
                    pair.first = (uint)i;
                    pair.second = warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1);
                    tryDevelopProps.Add(pair);
                }
            }
            else if (prop2IncProp[pos2Prop[i]] == (EWarriorIntProps)warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncPropId2))
            {
                if (warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue2) > 0)
                {
                    addValArr[i].text = "[026f07]+" + warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue2);

                    PBUIntPair pair = new PBUIntPair();
                    pair.first = (uint)i;
                    pair.second = warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue2);
                    tryDevelopProps.Add(pair);
                }
            }
            else
            {
                addValArr[i].text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Only the role's gold is redrawn here; everything that depends on the warrior is left to
    /// RefreshSpec.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        UILabel gold = spriteLink.GetSpriteText("gold");
        gold.text = string.Empty + HeroData.Instance.GetRoleGold();
    }

    /// <summary>
    /// Redraws potential, pill count and per-develop cost for the current warrior. It then applies
    /// the level lock and finally picks ShowInit or ShowResult. That last step runs after the lock,
    /// so it decides which buttons are visible, while the lock decides whether they are enabled.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;

        //刷新潜力值
        UILabel potertialityLab = spriteLink.GetSpriteText("potentiality");
        LanguageManager.Instance.SetSpriteTextWithStringId(potertialityLab, "peiyang.potentiality", warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Potentiality));

        //刷新培养丹的数量
        Bag missionBag = HeroData.Instance.GetBagByType(EBagType.BagType_TemplateItems);
        UILabel pillNumLab = spriteLink.GetSpriteText("peiyangDan");
        // The pill count is read for developPillTemplateId, so it reads 0 items when Awake found
        // no consumption item.
        LanguageManager.Instance.SetSpriteTextWithStringId(pillNumLab, "peiyang.peiyangDan", missionBag.GetTemplateItemNum(developPillTemplateId));

        UILabel consumptioLab = spriteLink.GetSpriteText("consuption");
        LanguageManager.Instance.SetSpriteTextWithStringId(consumptioLab, "peiyang.consumption", LuaCalcValue.GetNowCultivateConsumption(warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level), warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Potentiality)));

        // Level gate for this function. Below the configured level both action buttons stay
        // visible but disabled, the toggles and cost text are hidden, and the limit message is
        // shown.
        uint limitLv = ConfigInstance.Instance().GetBtnLevCtrById(EFunctionLevelOpenType.EFLOT_Dizi_PeiYang).m_Lev;
        Transform toggles = spriteLink.GetTransform("toggles");
        UILabel restrainLab = spriteLink.GetSpriteText("levellimit");
        if (warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level) < limitLv)
        {
            UIButton peiyangBtn = spriteLink.GetButton("peiyang");
            peiyangBtn.gameObject.SetActive(true);
            peiyangBtn.isEnabled = false;

            UIButton resetBtn = spriteLink.GetButton("reset");
            resetBtn.gameObject.SetActive(true);
            resetBtn.isEnabled = false;

            UIButton giveupBtn = spriteLink.GetButton("giveUp");
            giveupBtn.gameObject.SetActive(false);

            UIButton acceptBtn = spriteLink.GetButton("accept");
            acceptBtn.gameObject.SetActive(false);

            toggles.gameObject.SetActive(false);

            LanguageManager.Instance.SetSpriteTextWithStringId(restrainLab, "static.developlevellimit", limitLv);

            spriteLink.GetSpriteText("consuption").gameObject.SetActive(false);
        }
        else
        {
            UIButton peiyangBtn = spriteLink.GetButton("peiyang");
            peiyangBtn.gameObject.SetActive(true);
            peiyangBtn.isEnabled = true;

            UIButton resetBtn = spriteLink.GetButton("reset");
            resetBtn.gameObject.SetActive(true);
            resetBtn.isEnabled = true;

            UIButton giveupBtn = spriteLink.GetButton("giveUp");
            giveupBtn.gameObject.SetActive(false);

            UIButton acceptBtn = spriteLink.GetButton("accept");
            acceptBtn.gameObject.SetActive(false);

            toggles.gameObject.SetActive(true);

            restrainLab.text = string.Empty;

            spriteLink.GetSpriteText("consuption").gameObject.SetActive(true);
        }

        // Both try values at zero means no pending try, so the idle layout is shown; any non-zero
        // value means a result awaits accept or give-up.
        if (warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1) == 0 && warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_TryDevelopIncValue2) == 0)
        {
            ShowInit();
        }
        else
        {
            ShowResult();
        }
    }

    /// <summary>
    /// 培养后，底层会判断是否升级，此时需要播放飘升级的动画。
    /// </summary>
    public void RefreshContentAndShowAnim()
    {
        //从左到右依次找到加值控件label
        UILabel[] oldValLabels = spriteLink.GetLableArr("oldVal");

        // Finds the largest right edge among the oldVal labels of rows that rose, so that all
        // floating numbers start in one column. For example, edges of 120 and 135 give 135.
        float oldRightBounds = 0;
        for (int i = 0; i < tryDevelopProps.Count; i++)
        {
            PBUIntPair pair = tryDevelopProps[i];
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(oldValLabels[pair.first].transform);
            Vector3 localPos = oldValLabels[pair.first].transform.localPosition;

            // 0 serves as "not set yet": the first row's edge is taken, and later rows replace it
            // only when they reach further right.
            if (oldRightBounds == 0)
            {
                oldRightBounds = bounds.max.x + localPos.x;
            }
            else if(oldRightBounds < bounds.max.x + localPos.x)
            {
                oldRightBounds = bounds.max.x + localPos.x;
            }
        }

        // One number prefab is spawned per entry in tryDevelopProps, parented beside that row's
        // label. It is placed at the shared right edge and that row's height and shows the gain
        // recorded by ShowResult.
        for (int i = 0; i < tryDevelopProps.Count; i++)
        {
            PBUIntPair pair = tryDevelopProps[i];

            Vector3 localPos = oldValLabels[pair.first].transform.localPosition;

            GameObject fyObj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani002_TiaoShuZi)) as GameObject;
            UIHelper.AddGO2ExistPanel(oldValLabels[pair.first].transform.parent.gameObject, fyObj);
            fyObj.transform.localPosition = new Vector3(oldRightBounds, localPos.y, 0);

            UILabel label = NGUITools.GetComponentInChildren<UILabel>(fyObj);
            label.text = "+" + pair.second;
        }

        // Runs after the spawn loop because RefreshSpec may call ShowResult, which clears and
        // rebuilds tryDevelopProps; run earlier, the animation would use the new state instead of
        // the try just shown.
        RefreshSpec();
    }

    /// <summary>
    /// The warrior is identified by its template id, both here and in the reset, save and cancel
    /// requests.
    /// </summary>
    private void SendCGWarriorDevelopReq()
    {
        CGWarriorDevelopReq req = new CGWarriorDevelopReq();
        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;

        req.warrior = warrior.warrior.templateId;
        // Sends whatever toggle was last turned on; if none reported on, this is 0.
        req.recipe = nowDevelopTemplateId;

        GSNetManager.Instance.SendData("protocol.CGWarriorDevelopReq", req);
    }

    /// <summary>
    /// Confirms the pending try; the panel changes nothing itself and waits for a later refresh to
    /// show the saved stats.
    /// </summary>
    private void SendCGSaveWarriorDevelopReq()
    {
        CGSaveWarriorDevelopReq req = new CGSaveWarriorDevelopReq();
        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;

        req.warrior = warrior.warrior.templateId;

        GSNetManager.Instance.SendData("protocol.CGSaveWarriorDevelopReq", req);
    }

    /// <summary>
    /// Drops the pending try; as with save, the layout changes only when RefreshSpec later sees
    /// both try values at zero.
    /// </summary>
    private void SendCGCancleWarriorDevelopReq()
    {
        CGCancleWarriorDevelopReq req = new CGCancleWarriorDevelopReq();
        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;

        req.warrior = warrior.warrior.templateId;

        GSNetManager.Instance.SendData("protocol.CGCancleWarriorDevelopReq", req);
    }
}
