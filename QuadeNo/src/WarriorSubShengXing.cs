/*
 * Drives a warrior star-upgrade panel showing five base stats before and after the next star, plus
 * the cost of that upgrade. RefreshSpec runs three steps in order. RefreshBeforeProp draws current
 * base stats and stores them in pos2LastProps. RefreshAfterProp projects the next-star values
 * through LuaCalcValue. RefreshConsum fills up to three cost slots and binds the upgrade button.
 * ShowPropUpAnim compares live base stats with pos2LastProps and floats a number beside each row
 * that rose. It therefore finds rises only if it runs before the next RefreshBeforeProp overwrites
 * those stored values.
 */
using System.Collections.Generic;
using UnityEngine;

using protocol;
using data;

public class WarriorSubShengXing : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null outside the panel's
    /// lifetime.
    /// </summary>
    static WarriorSubShengXing instance;
    public static WarriorSubShengXing Instance
    {
        get { return instance; }
    }

    SpriteLink spriteLink;


    //位置和属性的映射
    Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>();

    //映射属性的基础值
    Dictionary<int, EWarriorIntProps> pos2BaseProp = new Dictionary<int, EWarriorIntProps>();

    /// <summary>
    /// Row key to the base stat value drawn by the last RefreshBeforeProp; rows whose label lookup
    /// failed are left out.
    /// </summary>
    Dictionary<int, uint> pos2LastProps = new Dictionary<int, uint>();
    /// <summary>
    /// Keys run from 1 to 5 because the child names are built as "L0" + key, which gives L01 to L05
    /// for names and L01_01 to L05_01 for values.
    /// </summary>
    void Awake()
    {
        instance = this;


        spriteLink = gameObject.GetComponent<SpriteLink>();

        pos2Prop[1] = EWarriorIntProps.WarriorIntProps_OutterPower;
        pos2Prop[2] = EWarriorIntProps.WarriorIntProps_InnerPower;
        pos2Prop[3] = EWarriorIntProps.WarriorIntProps_AgilityPower;
        pos2Prop[4] = EWarriorIntProps.WarriorIntProps_Blood;
        pos2Prop[5] = EWarriorIntProps.WarriorIntProps_StaminaPower;

        pos2BaseProp[1] = EWarriorIntProps.WarriorIntProps_BaseOutterPower;
        pos2BaseProp[2] = EWarriorIntProps.WarriorIntProps_BaseInnerPower;
        pos2BaseProp[3] = EWarriorIntProps.WarriorIntProps_BaseAgilityPower;
        pos2BaseProp[4] = EWarriorIntProps.WarriorIntProps_BaseBlood;
        pos2BaseProp[5] = EWarriorIntProps.WarriorIntProps_BaseStaminaPower;
    }

    /// <summary>
    /// Names are filled once at start; the values are left to RefreshSpec.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        InitPropName();
    }

    //对固定属性名字进行初始化
    void InitPropName()
    {
        Transform beforeTrans = spriteLink.GetTransform("before");
        Transform afterTrans = spriteLink.GetTransform("after");
        // Both columns show the base-stat names, since the values in each column are base stats.
        // FindChild is followed directly by GetComponent, so the null checks below only cover a
        // child with no UILabel.
        foreach (int key in pos2Prop.Keys)
        {
            UILabel propName = beforeTrans.FindChild("L0" + key).GetComponent<UILabel>();
            if (propName != null)
            {

                LanguageManager.Instance.SetSpriteTextWithStringId(propName, pos2BaseProp[key].ToString());
            }

            UILabel propNameAfter = afterTrans.FindChild("L0" + key).GetComponent<UILabel>();
            if (propNameAfter != null)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(propNameAfter, pos2BaseProp[key].ToString());
            }
        }
    }

    /// <summary>
    /// 前面的属性
    /// </summary>
    void RefreshBeforeProp()
    {

        // Returns without drawing if the detail panel, its current warrior or that warrior's item
        // entry is missing, which also leaves pos2LastProps unchanged.
        Transform beforeTrans = spriteLink.GetTransform("before");
        if (WarriorDetailPanel.Instance == null)
        {
            return;
        }

        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
        if (warrior == null)
        {
            return;
        }
        ItemBase itemBase = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
        if (itemBase == null)
        {
            return;
        }

        // The stored value and the displayed value are the same number, so the "before" column and
        // the later animation agree.
        foreach (int key in pos2Prop.Keys)
        {
            UILabel propVal = beforeTrans.FindChild("L0" + key + "_01").GetComponent<UILabel>();
            if (propVal != null)
            {
                // Records the base value. ShowPropUpAnim compares it against the base stat.
                pos2LastProps[key] = warrior.warrior.GetIntProp(pos2BaseProp[key]);
                propVal.text = string.Empty + pos2LastProps[key];
            }
        }
    }

    /// <summary>
    /// 升星后的属性值
    /// </summary>
    void RefreshAfterProp()
    {
        Transform afterTrans = spriteLink.GetTransform("after");
        if (WarriorDetailPanel.Instance == null)
        {
            return;
        }

        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
        if (warrior == null)
        {
            return;
        }

        // Star and level are read once and reused for both projections, so both sets are computed
        // at the same warrior level.
        uint nowStarLevel = warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars);
        uint nowWarriorlevel = warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level);

        // The computed stats at the current and at the next star are gathered separately, because
        // only their difference is used.
        Dictionary<EWarriorIntProps, uint> nowStarProps = new Dictionary<EWarriorIntProps, uint>();
        foreach (EWarriorIntProps prop in pos2Prop.Values)
        {
            nowStarProps[prop] = LuaCalcValue.CalcWarriorProp(warrior.warrior.templateId, nowWarriorlevel, prop, nowStarLevel);
        }

        Dictionary<EWarriorIntProps, uint> nextStarProps = new Dictionary<EWarriorIntProps, uint>();
        foreach (EWarriorIntProps prop in pos2Prop.Values)
        {
            nextStarProps[prop] = LuaCalcValue.CalcWarriorProp(warrior.warrior.templateId, nowWarriorlevel, prop, nowStarLevel + 1);
        }

        foreach (int key in pos2Prop.Keys)
        {
            UILabel propVal = afterTrans.FindChild("L0" + key + "_01").GetComponent<UILabel>();
            // The value returned for constant 143 is the star ceiling used here: at or above it no
            // next star exists, and the after column repeats the current base value.
            if (propVal != null && nowStarLevel < ConfigInstance.Instance().SCGetConstantValueById(143))
            {
                // The after value is the current base plus the computed gain for one star. For
                // example, a base of 500, a computed 200 at star 3 and 260 at star 4 give 560.
                propVal.text = string.Empty + (warrior.warrior.GetIntProp(pos2BaseProp[key]) + nextStarProps[pos2Prop[key]] - nowStarProps[pos2Prop[key]]);
            }
            else
            {
                propVal.text = string.Empty + warrior.warrior.GetIntProp(pos2BaseProp[key]);
            }
        }
    }

    /// <summary>
    /// 刷新消耗
    /// </summary>
    public void RefreshConsum()
    {
        // Returns early if the detail panel, warrior or item entry is missing, leaving the cost
        // area as it was.
        if (WarriorDetailPanel.Instance == null)
        {
            return;
        }
        WrapWarrior warriorInfo = WarriorDetailPanel.Instance.NowWarrior;
        if (warriorInfo == null)
        {
            return;
        }
        ItemBase itemBase = ConfigInstance.Instance().GetItem(warriorInfo.warrior.templateId);
        if (itemBase == null)
        {
            return;
        }

        UILabel MaxStarLabel = spriteLink.GetSpriteText("maxStar");

        Transform tran_begin = spriteLink.GetTransform("compose");
        UIButton btn_Update = spriteLink.GetButton("UpgradeBtn");

        // Level gate: below the configured level the cost area is hidden, the limit message
        // replaces the star label, the button is disabled and nothing else runs.
        uint limitLv = ConfigInstance.Instance().GetBtnLevCtrById(EFunctionLevelOpenType.EFLOT_Dizi_ShengXin).m_Lev;
        if (warriorInfo.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level) < limitLv)
        {
            tran_begin.gameObject.SetActive(false);
            LanguageManager.Instance.SetSpriteTextWithStringId(MaxStarLabel, "static.shengxinglevellimit", limitLv);
            btn_Update.isEnabled = false;
            return;
        }
        else
        {
            btn_Update.isEnabled = true;
        }

        // Below the star ceiling, costs come from the upgrade template for this item's quality and
        // current star count. At the ceiling only the max-star message is shown.
        if (warriorInfo.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars) < ConfigInstance.Instance().SCGetConstantValueById(143))
        {
            WarriorUpgradeStarTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig).GetWarriorUpgradeStarConsumByStarAndQualily(itemBase.Quality, warriorInfo.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars));
            if (template == null)
            {
                return;
            }

            // beginNum is the next free cost slot, starting at slot 1; each shown cost takes one
            // slot and moves it on by one.
            int beginNum = 1;
            MaxStarLabel.text = string.Empty;
            tran_begin.gameObject.SetActive(true);
            // The hero warrior takes its costs from a consumption entry looked up by star level;
            // every other warrior uses the template's pill, soul and coin amounts.
            if (warriorInfo.warrior.templateId == HeroData.Instance.GetHeroWarrior().warrior.templateId)
            {
                //主角升星
                uint walletId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig).GetLeaderWarriorUpgradeStarConsumtionIdByLevel(warriorInfo.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars));
            
                // A consumption id of 0 means no costs are drawn for the hero, so all three slots
                // end up hidden below.
                if (walletId != 0)
                {
                    ConsumptionTemplate cons = ConfigInstance.Instance().GetConsumption(walletId);
                    if (cons !=  null)
                    {
                        //道具消耗
                        foreach (uint key in cons.needItems.Keys)
                        {
                            // Zero amounts are skipped so that they take no slot. Items are laid
                            // out before properties, in dictionary order.
                            if (cons.needItems[key] > 0)
                            {
                                bool isEnough = InitItemCost(beginNum, key, cons.needItems[key]);
                                beginNum++;
                            }
                        }

                        //属性消耗
                        foreach (EConsumptionParams key in cons.needProps.Keys)
                        {
                            if (cons.needProps[key] > 0)
                            {
                                bool isEnough = InitPropCost(beginNum, key, cons.needProps[key]);
                                beginNum++;
                            }
                        }
                    }
                }
            }
            else
            {

                //升星道具消耗
                if (template.upDanConsum > 0)
                {
                    // Item 30020 is drawn only if the config knows it; its amount comes from
                    // upDanConsum.
                    ItemBase item = ConfigInstance.Instance().GetItem((uint)30020);//升星丹
                    if (item != null)
                    {
                        bool isEnough = InitItemCost(beginNum, 30020, template.upDanConsum);
                        beginNum++;
                    }
                }

                //消耗魂
                RobInfoBase robInfo = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(EItemType.IT_CardFragment, itemBase.ItemID);
                // The soul cost needs a fragment entry for this warrior's item; the first id in
                // fragments is used as the item to count.
                if (template.soulConsum > 0 && robInfo != null)
                {
                    bool isEnough = InitItemCost(beginNum, robInfo.fragments[0], template.soulConsum);
                    beginNum++;
                }

                //消耗货币
                if (template.coinConsum > 0)
                {
                    // Coins are shown as a property cost, so the slot shows the amount needed
                    // rather than owned/needed.
                    bool isEnough = InitPropCost(beginNum, EConsumptionParams.CP_Coin, template.coinConsum);
                    beginNum++;
                }
            }

            // Shifts the row so that the used slots stay centred. For example, two costs leave
            // beginNum at 3, giving x = 95; one cost gives 190; three give 0.
            tran_begin.localPosition = new Vector3((4 - beginNum) * 95, 0, 0);

            // Slots from beginNum up to 3 are hidden, clearing any cost left over from a previous
            // warrior or star level.
            for (int i = beginNum; i < 4; i++)
            {
                spriteLink.GetTransform("compose" + i).gameObject.SetActive(false);
            }
            // The binding is refreshed on every call, so the button always sends the template id
            // of the warrior shown last.
            UIButtonMessage uib = UIButtonMessage.AttachUIButtonMessageForGO(btn_Update.gameObject);
            uib.target = gameObject;
            uib.functionName = "OnClickStarUpgrade";
            uib.data = warriorInfo.warrior.templateId;
        }
        else
        {
            tran_begin.gameObject.SetActive(false);
            LanguageManager.Instance.SetSpriteTextWithStringId(MaxStarLabel, "static.maxStar");
        }
    }

    /// <summary>
    /// Fills cost slot idx with the item's icon, quality frame and "owned/needed" text. The colour
    /// tag and the cover overlay differ depending on whether the owned count reaches the cost. For
    /// example, owning 3 of 5 shows the cover and returns false.
    /// </summary>
    bool InitItemCost(int idx, uint itemId, uint costNum)
    {
        bool isEnough = true;
        ItemBase constItem = ConfigInstance.Instance().GetItem(itemId);
        uint ownItemNum = HeroData.Instance.GetItem(itemId);

        Transform tran_compose = spriteLink.GetTransform("compose" + idx);
        tran_compose.gameObject.SetActive(true);

        Transform tran_soul = tran_compose.FindChild("soul");
        tran_soul.gameObject.SetActive(false);

        Transform tran_err = null;

        IconDynAtlasManager.Instance.SetSprite(tran_compose.FindChild("Icon").GetComponent<UISprite>(), constItem.m_AtlasPath, constItem.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(tran_compose.FindChild("Quality").GetComponent<UISprite>(), constItem.Quality);
        tran_err = tran_compose.FindChild("cover");
        // The comparison is inclusive, so owning exactly the required amount counts as enough.
        if (ownItemNum >= costNum)
        {
            tran_compose.FindChild("Label").GetComponent<UILabel>().text = "[00ff00]" + ownItemNum + "[-]/" + costNum;
            tran_err.gameObject.SetActive(false);
        }
        else
        {
            tran_compose.FindChild("Label").GetComponent<UILabel>().text = "[ff0000]" + ownItemNum + "[-]/" + costNum;
            tran_err.gameObject.SetActive(true);
            isEnough = false;
        }

        return isEnough;
    }

    /// <summary>
    /// Same slot layout as InitItemCost, but for a currency-like property. The frame always uses
    /// quality 1, and the label shows only the amount needed, coloured by whether the owned value
    /// reaches it.
    /// </summary>
    bool InitPropCost(int idx, EConsumptionParams paramType, uint num)
    {
        bool isEnough = true;
        Transform tran_compose = spriteLink.GetTransform("compose" + idx);
        tran_compose.gameObject.SetActive(true);

        Transform tran_soul = tran_compose.FindChild("soul");
        tran_soul.gameObject.SetActive(false);

        UIHelper.InitConsumeSprite(tran_compose.FindChild("Icon").GetComponent<UISprite>(), paramType,true);
        UIHelper.SetQualitySpriteByQuality(tran_compose.FindChild("Quality").GetComponent<UISprite>(), 1);
        //获得属性值信息
        uint nOwn = HeroData.Instance.GetValByConsumptionType(paramType);
        Transform tran_err = tran_compose.FindChild("cover");
        if (nOwn >= num)
        {
            tran_compose.FindChild("Label").GetComponent<UILabel>().text = "[00ff00]" + num;
            tran_err.gameObject.SetActive(false);
        }
        else
        {
            tran_compose.FindChild("Label").GetComponent<UILabel>().text = "[ff0000]" + num;
            tran_err.gameObject.SetActive(true);
            isEnough = false;
        }
        return isEnough;
    }

    /// <summary>
    /// Reads back the template id stored in the button's UIButtonMessage data by RefreshConsum; 0
    /// sends nothing.
    /// </summary>
    private void OnClickStarUpgrade(GameObject go)
    {
        uint warriorTempId = (uint)go.GetComponent<UIButtonMessage>().data;
        if (warriorTempId != 0)
        {
            GSNetManager.Instance.SendCGStarUpgradeReq(warriorTempId);
        }
    }

    /// <summary>
    /// RefreshBeforeProp runs first, and its stored values give ShowPropUpAnim the baseline for the
    /// next upgrade.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        RefreshBeforeProp();
        RefreshAfterProp();
        RefreshConsum();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// 属性飘升级效果
    /// </summary>
    public void ShowPropUpAnim()
    {
        // Meant to run after the warrior's stats change but before the next RefreshSpec. Otherwise
        // RefreshBeforeProp will already have stored the new values and no row will show a rise.
        if (WarriorDetailPanel.Instance == null)
        {
            return;
        }

        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
        if (warrior == null)
        {
            return;
        }

        Transform beforeTrans = spriteLink.GetTransform("before");

        // Works like the develop panel: 0 means "not set", and the largest right edge among rows
        // that rose becomes the shared x position for every floating number.
        float rightBounds = 0;
        foreach (int key in pos2LastProps.Keys)
        {
            // Compares the base stat after the upgrade with the base value recorded before it,
            // and spawns a number only for rows that rose.
            uint val = warrior.warrior.GetIntProp(pos2BaseProp[key]);
            if (val > pos2LastProps[key])
            {
                UILabel propVal = beforeTrans.FindChild("L0" + key + "_01").GetComponent<UILabel>();

                Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(propVal.transform);
                Vector3 localPos = propVal.transform.localPosition;

                if (rightBounds == 0)
                {
                    rightBounds = bounds.max.x + localPos.x;
                }
                else if(rightBounds < bounds.max.x + localPos.x)
                {
                    rightBounds = bounds.max.x + localPos.x;
                }
            }
        }

        // The second pass spawns one number per risen row at the shared x position and that row's
        // height, showing new base minus stored base; for example, 560 after 500 shows +60.
        foreach (int key in pos2LastProps.Keys)
        {
            uint val = warrior.warrior.GetIntProp(pos2BaseProp[key]);
            if (val > pos2LastProps[key])
            {
                UILabel propVal = beforeTrans.FindChild("L0" + key + "_01").GetComponent<UILabel>();

                Vector3 localPos = propVal.transform.localPosition;
                GameObject fyObj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani002_TiaoShuZi)) as GameObject;
                UIHelper.AddGO2ExistPanel(propVal.transform.parent.gameObject, fyObj);
                fyObj.transform.localPosition = new Vector3(rightBounds, localPos.y, 0);
                UILabel label = NGUITools.GetComponentInChildren<UILabel>(fyObj);
                label.text = "+" + (val - pos2LastProps[key]);
            }
        }
    }
}
