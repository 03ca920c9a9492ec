/*
 * Runs the panel that upgrades one form book by having it swallow other form books from the bag.
 * SetInitParam stores the target id and its current level, then RefreshData rebuilds the sorted
 * list of swallow candidates. OnStart reads itemTemplate and form, so SetInitParam must already
 * have filled them. OnStart binds the buttons, hands the scroll grid a content provider built over
 * this controller, and draws the panel. Toggling a row flips its isSelected flag and reruns
 * RefreshSpec, which previews the level and property changes the selected experience would give.
 * The upgrade sends the selected ids to the server, and the ack handler rebuilds the list, grid
 * and preview, in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

public class FormUpgradeController : IPanelBase
{
    //单例
    static FormUpgradeController instance = null;
    /// <summary>
    /// Awake sets the instance and OnDestroyCallBack clears it, so this returns null before Awake
    /// and after the panel is destroyed.
    /// </summary>
    public static FormUpgradeController Instance
    {
        get { return instance; }
    }

    SpriteLink spriteLink;

    /// <summary>
    /// Id of the book being upgraded. Every refresh looks the book up in the bag again by this id,
    /// so it sees the data from the latest server update.
    /// </summary>
    private WrapPBUniqueId m_Id;
    /// <summary>
    /// Snapshot taken by the last RefreshData. RefreshSpec treats its level as the "before" level
    /// of the preview.
    /// </summary>
    PBFormBook form = null;
    ItemBase itemTemplate = null;

    /// <summary>
    /// Level of the target, set only in SetInitParam. RefreshWhenUpgradeAck compares the new level
    /// against it to decide whether to show the success effect.
    /// </summary>
    uint lastFormBookLevel = 0;

    ScrollList formList;

    /// <summary>
    /// Swallow candidates. A row's grid index is the same as its index here, and toggle.data
    /// carries that index back to OnFormSelectionChange.
    /// </summary>
    List<SelectedFormItem> selectedItemsList = new List<SelectedFormItem>();

    /// <summary>
    /// Pairs a candidate book with its selection flag. The flag lives here rather than on the row
    /// object, so it survives pooled rows being reused.
    /// </summary>
    public class SelectedFormItem
    {
        public bool isSelected = false;
        public PBFormBook form;
    }

    #region private void methods

    /// <summary>
    //	描述: Called on awake
    /// </summary>
    void Awake()
    {
        instance = this;

        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    /// <summary>
    /// If the id is null or is not in the bag, this returns early, leaving form and itemTemplate
    /// unset.
    /// </summary>
    public void SetInitParam(WrapPBUniqueId formId)
    {
        m_Id = formId;
        if (m_Id == null)
        {
            return;
        }

        WrapFormBook wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        if (wfb == null)
        {
            return;
        }

        // Recorded once, before any upgrade, as the baseline for the success check.
        lastFormBookLevel = wfb.formBook.level;

        RefreshData();
    }

    void RefreshData()
    {
        // Each early return below happens before selectedItemsList.Clear, so a failed lookup keeps
        // the previous candidate list.
        WrapFormBook wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        if (wfb == null)
        {
            return;
        }

        form = wfb.formBook;
        if (form == null)
        {
            return;
        }

        itemTemplate = ConfigInstance.Instance().GetItem(form.template_id);
        if (itemTemplate == null)
        {
            return;
        }

        // 此处一定要确保一下，该阵诀最终装载到阵型中后，一定是 rollingType为selfsign的类型
        FormBookTemplate fbt = ((ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook)) as FormBookConfig).GetFormBookById(itemTemplate.SublistID);
        // The template is only used as a gate here. Without one, the candidate list is not
        // rebuilt.
        if (fbt == null)
        {
            return;
        }

        // fill show forms
        selectedItemsList.Clear();
        // The bag list holds WrapPBUniqueId ids, which is why each entry is cast before comparing
        // or looking it up.
        List<System.Object> itemList = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks);
        for (int i = 0; i < itemList.Count; ++i)
        {
            // 排除正在使用的那个阵诀
            if (((WrapPBUniqueId)itemList[i]).Equals(HeroData.Instance.GetFormation().formBookId))
            {
                continue;
            }

            wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook((WrapPBUniqueId)itemList[i]);
            // Skips the target itself. Its id is wrapped in a new WrapPBUniqueId so it can be
            // compared with m_Id through Equals.
            if ((new WrapPBUniqueId(wfb.formBook.id)).Equals(m_Id))
            {
                continue;
            }

            // New entries start unselected, so every rebuild (including after an upgrade ack)
            // drops all earlier selections.
            SelectedFormItem sfi = new SelectedFormItem();
            sfi.form = wfb.formBook;
            selectedItemsList.Add(sfi);
        }
        // Ascending order, so the lowest quality and lowest level come first.
        selectedItemsList.Sort(SortFormsList);
    }

    /// <summary>
    /// Orders by quality, then level, then template id, all ascending. A missing config for a sorts
    /// it first, even when b's config is missing too. Quality and level are unsigned, so for
    /// example quality 2 minus 3 wraps to 4294967295, and the int cast turns it back into -1,
    /// putting quality 2 ahead.
    /// </summary>
    private int SortFormsList(SelectedFormItem a, SelectedFormItem b)
    {
        ItemBase aItem = ConfigInstance.Instance().GetItem(a.form.template_id);
        if (aItem == null)
        {
            return -1;
        }

        ItemBase bItem = ConfigInstance.Instance().GetItem(b.form.template_id);
        if (bItem == null)
        {
            return 1;
        }

        if (aItem.Quality != bItem.Quality)
        {
            return (int)(aItem.Quality - bItem.Quality);
        }  

        if (a.form.level != b.form.level)
        {
            return (int)(a.form.level - b.form.level);
        }

        return (int)(a.form.template_id - b.form.template_id);
    }

    // 计算当前吞噬物品所获得的经验值
    uint CalculateNowAddExp()
    {
        // Sums the swallow experience of every selected candidate. It is 0 when nothing is
        // selected.
        uint exp = 0;
        for (int i = 0; i < selectedItemsList.Count; ++i)
        {
            if (selectedItemsList[i].isSelected)
            {
                // Each book's worth depends on its template, its level and the experience it has
                // already gathered, all computed by LuaCalcValue.
                exp += LuaCalcValue.GetItemSwallowExp(selectedItemsList[i].form.template_id, selectedItemsList[i].form.level, selectedItemsList[i].form.exp);
            }            
        }

        return exp;
    }

    #endregion

    #region protected override void methods

    /// <summary>
    /// All four buttons are bound by method name through UIButtonMessage. Close and back both run
    /// the same destroy call.
    /// </summary>
    protected override void OnStart()
    {
        UILabel label = spriteLink.GetSpriteText("formName");
        label.text = Consts.ItemQualityColorStr[(EItemQuality)itemTemplate.Quality] + itemTemplate.m_ItemName;

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickClose";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickBack";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickUpgrade";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("cancelBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickGiveUp";

        // The provider receives this controller, whose FetchObj, GetContentCount, InitObj and
        // RealeaseObj expose selectedItemsList by row index.
        FormUpgradeSelectedFormContentProvider grid = new FormUpgradeSelectedFormContentProvider(this);

        formList = spriteLink.GetScroll("formList");
        formList.gridDyn.SetContentProvider(grid);
        formList.panel.ResetPosition();

        // Draws the currency labels first, then the upgrade preview.
        Refresh();

        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        instance = null;
    }


    protected override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void Refresh()
    {
        base.Refresh();

        //获得我拥有的金币
        UIHelper.SetCoinText(spriteLink.GetSpriteText("mycoin"));

        //获得我拥有的银币
        UILabel va = spriteLink.GetSpriteText("mygold");
        // The label named "mygold" shows the role's gold count as a plain number.
        va.text = HeroData.Instance.GetRoleGold().ToString();
    }

    // When upgrade the selected forms list will change, as well as the unselected.
    public void RefreshTobeSwallowedForms()
    {
        // Before OnStart the grid is not bound yet, so there is nothing to redraw.
        if (formList == null)
        {
            return;
        }

        // The provider is reset so the grid asks again for the row count, which RefreshData may
        // have changed.
        formList.gridDyn.ResetContentProvider();
        formList.gridDyn.Reposition(true);
        formList.panel.ResetPosition();
    }

    /// <summary>
    /// Redraws the preview. It is called again after every selection change and after each upgrade
    /// ack.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("icon"), itemTemplate.Quality);

        UILabel label = spriteLink.GetSpriteText("lv");
        LanguageManager.Instance.SetSpriteTextWithStringId(label, "lv", new object[] { form.level });

        // show current state
        Transform stateSignTrans = spriteLink.GetTransform("currentSign");
        // The "current" sign shows only when the target is the book equipped in the formation.
        stateSignTrans.gameObject.SetActive(m_Id.Equals(HeroData.Instance.GetFormation().formBookId));

        FormBookTemplate fbt = ((ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook)) as FormBookConfig).GetFormBookById(itemTemplate.SublistID);
        // Without the book template, everything below is skipped: the exp bar, the properties, the
        // empty-list tip and the cancel button state.
        if (fbt == null)
        {
            return;
        }

        uint maxLevel = LuaCalcValue.GetItemMaxLevel(form.template_id);

        uint addExp = CalculateNowAddExp();
        // now we show the forms lv and the exp
        uint curLevel = form.level;
        // Experience needed to go from the current level to the next one.
        uint levelUpNeed = LuaCalcValue.GetItemLevelUpNeedExp(form.template_id, form.level);
         
        WrapFormBook wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        // Experience the book already has plus what the selected candidates would add.
        uint curExp = addExp + wfb.formBook.exp;
        // Spends experience level by level. For example, with a need of 100 at level 3, 30 stored
        // and 150 selected gives 180. That becomes 80 at level 4, and if level 4 needs 120 the
        // loop stops, showing level 4 and 80/120. If a need of 0 comes back, each pass only adds a
        // level until maxLevel breaks the loop.
        while (curExp >= levelUpNeed)
        {
            curExp -= levelUpNeed;
            curLevel++;

            if (curLevel >= maxLevel)
            {
                break;
            }

            // The cost of the next step is read for the new level, before the loop checks again.
            levelUpNeed = LuaCalcValue.GetItemLevelUpNeedExp(form.template_id, curLevel);                
        }

        UISlider slider = spriteLink.GetSlider("nowExp");
        // A need of 0 fills the bar instead of dividing by zero.
        if (levelUpNeed == 0)
        {
            slider.value = 1;
        }
        else if (curExp > levelUpNeed)
        {
            // This happens only after the max-level break, which can leave more than one level's
            // worth of experience (for example 250 against a need of 100 leaves 150/100).
            slider.value = 1;
        }
        else
        {
            slider.value = (float)curExp / levelUpNeed;
        }

        label = spriteLink.GetSpriteText("nowPercent");
        // Shows the leftover experience inside the previewed level, not the total.
        label.text = string.Format("{0}/{1}", curExp, levelUpNeed);

        label = spriteLink.GetSpriteText("destLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(label, "lvAppend", new object[] { curLevel });
        
        // show props
        Transform[] propTrans = spriteLink.GetTransformArr("props");
        // Each position key is used directly as an index into the "props" transform array, so
        // every key must fall within that array.
        foreach (uint pos in fbt.pos2ValueId.Keys)
        {
            Transform offsetTrans = propTrans[pos];
            Transform prop1 = offsetTrans.FindChild("prop1");
            Transform prop2 = offsetTrans.FindChild("prop2");

            // Each position maps through pos2ValueId to its own data template holding up to two
            // property lines.
            FormBookDataTemplate fbDataTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBookData) as FormBookDataConfig).GetFormBookDataById(fbt.pos2ValueId[pos]);

            UILabel lb1 = prop1.FindChild("Label01").GetComponent<UILabel>();
            UILabel lb2 = prop1.FindChild("Label02").GetComponent<UILabel>();
            UISprite jt1 = prop1.FindChild("JT01").GetComponent<UISprite>();
            UILabel lb3 = prop2.FindChild("Label03").GetComponent<UILabel>();
            UILabel lb4 = prop2.FindChild("Label04").GetComponent<UILabel>();
            UISprite jt2 = prop2.FindChild("JT02").GetComponent<UISprite>();

            // When there is no data or neither line has a type, "none" is shown in the first row,
            // which moves to local (0,-20,0); the second row and the first arrow are hidden.
            if (fbDataTemplate == null || (fbDataTemplate.prop1.propType == 0 && fbDataTemplate.prop2.propType == 0))
            {
                // no property
                prop2.gameObject.SetActive(false);
                prop1.localPosition = new Vector3(0, -20, 0);
                LanguageManager.Instance.SetSpriteTextWithStringId(lb1, "static.none");
                lb2.text = string.Empty;
                jt1.gameObject.SetActive(false);                
                continue;
            }

            // Current values are always computed at form.level, the level before any swallowing.
            LanguageManager.Instance.SetSpriteText(lb1, GetPropStrByFormBookData(fbDataTemplate.prop1, form.level));
            if (fbDataTemplate.prop2.propType != 0)
            {
                LanguageManager.Instance.SetSpriteText(lb3, GetPropStrByFormBookData(fbDataTemplate.prop2, form.level));
            }
            else
            {
                // no property
                prop2.gameObject.SetActive(false);
                prop1.localPosition = new Vector3(0, -20, 0);
            }

            // Arrows and delta texts appear only when the selection would raise the level.
            if (curLevel != form.level)
            {
                jt1.gameObject.SetActive(true);
                // Green and upright for a positive growthValue; otherwise red and turned 180
                // degrees.
                if (fbDataTemplate.prop1.growthValue > 0)
                {
                    jt1.color = Color.green;
                    jt1.transform.localEulerAngles = Vector3.zero;
                }
                else
                {
                    jt1.color = Color.red;
                    jt1.transform.localEulerAngles = new Vector3(0, 0, 180f);
                }
                // The delta is the value at the preview level minus the value at the current
                // level.
                LanguageManager.Instance.SetSpriteText(lb2, GetAfterPropStr(fbDataTemplate.prop1, form.level, curLevel));
                
                if (fbDataTemplate.prop2.propType != 0)
                {
                    jt2.gameObject.SetActive(true);
                    if (fbDataTemplate.prop2.growthValue > 0)
                    {
                        jt2.color = Color.green;
                        jt2.transform.localEulerAngles = Vector3.zero;
                    }
                    else
                    {
                        jt2.color = Color.red;
                        jt2.transform.localEulerAngles = new Vector3(0, 0, 180f);
                    }
                    LanguageManager.Instance.SetSpriteText(lb4, GetAfterPropStr(fbDataTemplate.prop2, form.level, curLevel));
                }
            }
            else
            {
                // With no level change, both delta texts and both arrows are cleared.
                lb2.text = string.Empty;
                lb4.text = string.Empty;
                jt1.gameObject.SetActive(false);
                jt2.gameObject.SetActive(false);
            }
        }


        // show selectable forms
        Transform tipTrans = spriteLink.GetTransform("tipTrans");
        // The tip shows only when there are no candidates to swallow.
        if (selectedItemsList.Count > 0)
        {
            tipTrans.gameObject.SetActive(false);
        }
        else
        {
            tipTrans.gameObject.SetActive(true);
        }


        // The cancel button is enabled only while at least one candidate is selected.
        bool hasSelectedItem = false;
        // refresh cancel btn
        for (int i = 0; i < selectedItemsList.Count; ++i)
        {
            if (selectedItemsList[i].isSelected)
            {
                hasSelectedItem = true;
            }
        }

        if (hasSelectedItem)
        {
            spriteLink.GetButton("cancelBtn").isEnabled = true;
        }
        else
        {
            spriteLink.GetButton("cancelBtn").isEnabled = false;
        }
    }

    /// <summary>
    /// Builds "name+value" text. The name's text id is the enum member name of the property type,
    /// and the value comes from the base and growth values at the given level. For ratio lines the
    /// number is in hundredths, so for example -250 with addRatio becomes "-2.5%".
    /// </summary>
    string GetPropStrByFormBookData(SingleFormBookData fbData, uint formLevel)
    {
        string str = LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)fbData.propType);
        int temp = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel);
        if (temp > 0)
        {
            str += "+";
        }
        else
        {
            str += "-";
        }

        temp = Mathf.Abs(temp);
        if (fbData.addRatio)
        {
            str += string.Empty + (float)temp / 100f + "%";
        }
        else
        {
            str += temp;
        }

        return str;
    }

    // destLevel 是以固定“(”开头的，需要手动判定颜色深浅
    string GetAfterPropStr(SingleFormBookData fbData, uint formLevel, uint destLavel)
    {
        string str = "(";
        string colorSign = string.Empty;
        int nowValue = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel);
        str = colorSign + str;

        int destValue = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, destLavel);
        // A positive delta gets "+"; zero and negative deltas get "-" followed by the absolute
        // value.
        int deltaValue = destValue - nowValue;

        if (deltaValue > 0)
        {
            str += "+";
            colorSign = "[00ff00]";
        }
        else
        {
            str += "-";
            colorSign = "[ff0000]";
        }

        deltaValue = Mathf.Abs(deltaValue);
        if (fbData.addRatio)
        {
            str += string.Empty + (float)deltaValue / 100f + "%)";
        }
        else
        {
            str += deltaValue + ")";
        }

        return str;
    }
    
    /// <summary>
    /// Reads the row index that InitObj stored in the toggle's data. An index past the end of the
    /// list is logged and ignored.
    /// </summary>
    void OnFormSelectionChange(object obj)
    {
        bool isSelected = (bool)obj;

        // UIToggle.current is the toggle whose onChange is firing right now.
        UIToggle toggle = UIToggle.current;
        int idx = (int)toggle.data;
        if (selectedItemsList.Count <= idx)
        {
            Debug.LogError("Wrong index: " + idx);
            return;
        }

        SelectedFormItem sfi = selectedItemsList[idx];
        // Only the flag changes here. The preview is then recomputed from all flags.
        sfi.isSelected = isSelected;

        RefreshSpec();
    }

    #endregion

    #region dyn interface

    /// <summary>
    /// Returns a pooled row prefab for every valid index and null past the end of the list.
    /// </summary>
    public GameObject FetchObj(int idx)
    {
        if (idx >= selectedItemsList.Count)
        {
            return null;
        }

        GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_009ZhenFaZhenJueShengJi_Res);
        return obj;
    }

    public int GetContentCount()
    {
        return selectedItemsList.Count;
    }

    /// <summary>
    /// Fills the row the grid already placed at idx. The toggle state is set from the stored flag,
    /// so a reused row shows the right selection.
    /// </summary>
    public void InitObj(int idx)
    {
        if (idx >= selectedItemsList.Count)
        {
            return;
        }

        SelectedFormItem sfi = selectedItemsList[idx];
        GameObject go = formList.gridDyn.GetGOByIndex(idx);
        SpriteLink sl = go.GetComponent<SpriteLink>();

        ItemBase itemData = ConfigInstance.Instance().GetItem(sfi.form.template_id);

        UILabel label = sl.GetSpriteText("formName");
        label.text = Consts.ItemQualityColorStr[(EItemQuality)itemData.Quality] + itemData.m_ItemName;

        label = sl.GetSpriteText("formLv");
        LanguageManager.Instance.SetSpriteTextWithStringId(label, "lv", new object[] { sfi.form.level });

        label = sl.GetSpriteText("formExp");        
        // The same swallow-experience formula that CalculateNowAddExp sums, so the row's figure
        // matches what selecting it adds.
        uint exp = LuaCalcValue.GetItemSwallowExp(sfi.form.template_id, sfi.form.level, sfi.form.exp);
        LanguageManager.Instance.SetSpriteTextWithStringId(label, "exp", new object[] { exp });

        UISprite sprite = sl.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(sprite, itemData.m_AtlasPath, itemData.m_SpriteName);

        sprite = sl.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(sprite, itemData.Quality);

        UIToggle toggle = sl.GetCheckBox("select");
        // This index is what OnFormSelectionChange reads back through UIToggle.current.
        toggle.data = idx;
        if (sfi.isSelected)
        {
            toggle.value = true;
        }
        else
        {
            toggle.value = false;
        }

        // EventDelegate.Set replaces the existing handlers, so repeated InitObj calls on a reused
        // row do not stack callbacks.
        EventDelegate.Set(toggle.onChange, OnFormSelectionChange);
    }

    /// <summary>
    /// Hands the row back to the pool it came from.
    /// </summary>
    public void RealeaseObj(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    #endregion

    #region UI callback

    void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO((uint)GameSceneController.ANCHOR_LAYER.GS_TOP_MODULE, (uint)EModuleGameScene.GS_EM_006_ZhenFaZhenJueShengJi);
    }

    void OnClickBack()
    {
        GameSceneController.Instance.DestroyGO((uint)GameSceneController.ANCHOR_LAYER.GS_TOP_MODULE,(uint)EModuleGameScene.GS_EM_006_ZhenFaZhenJueShengJi);
    }

    /// <summary>
    /// Sends the request only if something is selected; otherwise it shows an error text instead.
    /// </summary>
    void OnClickUpgrade()
    {
        // 1. search if there are selected upgrade forms
        bool hasSelectedItem = false;
        for (int i = 0; i < selectedItemsList.Count; ++i)
        {
            if (selectedItemsList[i].isSelected)
            {
                hasSelectedItem = true;
                break;
            }
        }

        if (hasSelectedItem)
        {
            SendCGUpgradeFormReq();
        }
        else
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("formUpgrade.noSelectedForm"));
        }
    }

    /// <summary>
    /// Clears every flag, then re-initialises the visible rows so their toggles show the change.
    /// </summary>
    void OnClickGiveUp()
    {
        // send nothing
        for (int i = 0; i < selectedItemsList.Count; ++i)
        {
            if (selectedItemsList[i].isSelected)
            {
                selectedItemsList[i].isSelected = false;
            }
        }

        formList.gridDyn.ReInitAllShowedItems();
    }

    #endregion

    #region net work method

    /// <summary>
    /// The request carries the target id plus the id of each selected candidate. The empty check
    /// repeats the guard in OnClickUpgrade.
    /// </summary>
    void SendCGUpgradeFormReq()
    {
        CGUpgradeFormBookReq req = new CGUpgradeFormBookReq();
        req.id = form.id;
        
        for (int i = 0; i < selectedItemsList.Count; ++i)
        {
            if (selectedItemsList[i].isSelected)
            {
                req.swallow_formbook.Add(selectedItemsList[i].form.id);
            }
        }

        if (req.swallow_formbook.Count == 0)
        {
            Debug.LogError("Wrong swallow form count!");
            return;
        }

        GSNetManager.Instance.SendData("protocol.CGUpgradeFormBookReq", req);
    }

    /// <summary>
    /// Plays the upgrade animation under "afterEffect". The refresh waits for the animation's hide
    /// callback, or runs at once if no animation object was created.
    /// </summary>
    public void OnRecvGCUpgradeFormBookAck()
    {
        GameObject aniGO = UIHelper.AddChild(spriteLink.GetTransform("afterEffect").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani005_WuGongShengJi));
        if (aniGO == null)
        {
            RefreshWhenUpgradeAck();
            return;
        }

        HideDestroyGameObject hdgo = aniGO.GetComponent<HideDestroyGameObject>();
        hdgo.SetHideDelegate(RefreshWhenUpgradeAck);
    }

    /// <summary>
    /// The success effect shows only if the level rose above the level recorded in SetInitParam.
    /// </summary>
    void RefreshWhenUpgradeAck()
    {
        WrapFormBook wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        if (wfb == null)
        {
            return;
        }

        if (wfb.formBook.level > lastFormBookLevel)
        {
            GameObject aniGO = UIHelper.AddChild(spriteLink.GetTransform("afterEffect").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong));
            SpriteLink sl = aniGO.GetComponent<SpriteLink>();
            UILabel label = sl.GetSpriteText("text");
            LanguageManager.Instance.SetSpriteTextWithStringId(label, "static.uplvsuccess");
        }

        // RefreshData must run first, because the grid's row count and the preview both read the
        // rebuilt selectedItemsList and form.
        RefreshData();
        RefreshTobeSwallowedForms();
        RefreshSpec();
    }

    #endregion
}
