/*
 * Shows one piece of equipment and its two gem sockets inside the strengthen panel, and lets the
 * player inlay, inspect or remove gems. Awake registers the singleton, takes the equipment id from
 * EquipStrengthenPanel and resolves the item config and equip template. OnStart then draws the
 * fixed details and the sockets. RefreshHoles redraws both sockets and ends with RefreshSpec, so
 * calling it refreshes everything that depends on the equipment's holes, stars or level. Socket
 * taps reach the private handlers by name through UIButtonMessage, and gemIdx carries the chosen
 * socket from the long-press handler to the confirm dialog's callback.
 */
using System.Collections.Generic;
using data;
using UnityEngine;

public class EquipInlay : IPanelBase {
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance returns null before the panel
    /// wakes and after it is destroyed.
    /// </summary>
    private static EquipInlay instance;
    //获取panel中的控件
    private SpriteLink spriteLink;

    /*
     * 传入参数
     */
    //装备id
    private WrapPBUniqueId m_Id;
    //物品 
    private ItemBase item;
    //装备配置表
    private EquipTemplate et;
    //记录当前镶嵌的宝石孔
    private int gemIdx = 0;


    public static EquipInlay Instance {
        get { return instance; }
    }

    /// <summary>
    /// Init later reads item and et without null checks, so the lookups in SetInitInfo must have
    /// filled them before OnStart runs.
    /// </summary>
    void Awake() {
        instance = this;
        //初始化Panel中的所有控件
        spriteLink = gameObject.GetComponent<SpriteLink>();
        SetInitInfo();
    }

    //获取入口参数
    public void SetInitInfo()
    {
        // The equipment id is owned by the strengthen panel; when it is null the lookups are
        // skipped and item and et stay unassigned.
        m_Id = EquipStrengthenPanel.Instance.GetGlobeUniqueId();
        if (m_Id == null)
        {
            return;
        }

        RefreshData();
    }

	/// <summary>
	/// Resolves equipment to item config by template_id, then item config to equip template by the
	/// item's SublistID; each missing link returns early and leaves the later fields unchanged.
	/// </summary>
	private void RefreshData()
	{
		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
		if (equip == null) return;
		
		PBEquip pbeq = (PBEquip)equip.equip;
		if (null == pbeq) return;
		
		item = ConfigInstance.Instance().GetItem(pbeq.template_id);
		if (null == item) return;
		
		et = ((EquipConfig) ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip)).GetEquipById(item.SublistID);
	}

    //初始化
    protected override void OnStart() 
    {
        // Init ends with RefreshSpec and RefreshHoles calls RefreshSpec again, so the spec texts
        // are drawn twice on start.
        Init();     //刷新装备 根据装备id 初始化装备
        RefreshHoles();     //刷新宝石
    }

    //销毁callback
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clears the singleton so other panels calling Instance after destruction get null instead
        // of a dead panel.
        instance = null;
    }

    private void Init()
    {
    //装备icon
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);

        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);

        //装备星级控件的简单处理
        Transform starbg = spriteLink.GetTransform("starBG");
        starbg.gameObject.SetActive(true);
        // Hides star background slots from maxStarCount upward; child names are built as "0" + i,
        // so only children named 00 to 09 are matched. Example: maxStarCount 3 with five children
        // hides 03 and 04.
        for (int i = (int) et.maxStarCount; i < starbg.childCount; i++)
        {
            starbg.FindChild("0" + i).gameObject.SetActive(false);
        }
        //装备描述
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("explain"), item.effect);
        //装备次要属性
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primi"),
                                                            "primi", et.primiVal1);

        //装备基础属性
        RefreshSpec();
    }

    /// <summary>
    /// 依赖于等级刷新数据
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        EquipStrengthenPanel.Instance.SetGoldTranState(true);

        //装备名字
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
        // The quality index comes from the star value, not from the item config, and is reused
        // below as the EItemQuality key for the name colour, the frame prefab and both quality
        // sprites; the "[-]" suffix closes the NGUI colour tag opened by the prefix.
        uint colorIdx = LuaCalcValue.GetColorByStar(equip.equip.stars);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"),
                                                Consts.ItemQualityColorStr[(EItemQuality)colorIdx] + item.m_ItemName + "[-]");
        //装备品质框及背景
        UIHelper.InitSprite(spriteLink.GetPackedSprite("quality"), Consts.BagTypeItemPath,
                                            Consts.ItemQualityPrefab[(EItemQuality)colorIdx]);
        //quality框颜色及qualitybg UI sprite颜色
		UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("bgquality"), colorIdx);
        //装备类型
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("type"),
                                                            ((EEquipType)et.equipType).ToString());
        //装备品质类型
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualitybg"), colorIdx);
        //装备等级
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"),
                                                            "lv", equip.equip.level);

        //装备星级
        float starCount = LuaCalcValue.GetLastStarByStar(equip.equip.stars) / 2.0f;
        uint maxStars = et.maxStarCount;
        Transform star = spriteLink.GetTransform("star");
        star.gameObject.SetActive(true);
        // starCount is in whole stars with halves allowed; each slot shows a full star while at
        // least one remains, a half star for a remainder below one, and is hidden otherwise.
        // Example: a value of 5 gives 2.5, so slots 00 and 01 are full, 02 is half and 03 onward
        // are hidden.
        for (int i = 0; i < star.childCount; i++)
        {
            float count = starCount - i;
            if (count > 0)
            {
                star.FindChild("0" + i).gameObject.SetActive(true);

                if (count < 1)
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
                }
                else
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
                }
            }
            else
            {
                star.FindChild("0" + i).gameObject.SetActive(false);
            }
        }


        //成长值
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("growth"),
                                                            "growth", ((float)LuaCalcValue.GetEquipGrowthValue(equip) / Consts.PERCENT_BASE) * 100.0f);
        //宝石
        //刷新两个宝石孔的详情信息
        if (equip.equip.holes.Count > 0 && (equip.equip.holes[0] != 0))
        {
            // A hole value is a gem item id, and 0 means empty; the gem is resolved through the
            // item config and then the gem config by SublistID. If either lookup fails, gemprop1
            // keeps whatever text it had.
            ItemBase gemItem = ConfigInstance.Instance().GetItem(equip.equip.holes[0]);
            if (gemItem != null)
            {
                GemBase gemBase = ((GemConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem)).GetGemById(gemItem.SublistID);
                if (gemBase != null)
                {
                    //刷新宝石描述信息
                    if (gemBase.propType == (uint)EWarriorIntProps.WarriorIntProps_Shove || gemBase.propType == (uint)EWarriorIntProps.WarriorIntProps_Crit)
                    {
                        // Shove and Crit values are stored in PERCENT_BASE units and shown as a
                        // percentage with two decimals, so a propValue of PERCENT_BASE / 10 reads
                        // "+10.00%"; every other property shows the raw integer.
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"),
                        LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)(int)gemBase.propType) + "+" +
                        ((float)gemBase.propValue / Consts.PERCENT_BASE * 100.0f).ToString("f2") + "%");
                    }
                    else
                    {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"),
                        LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)(int)gemBase.propType) + "+" + gemBase.propValue);
                    }
                }
            }
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop1"), "static.none");
        }
        
        // Same lookup and formatting as the first socket, written to gemprop2 for hole 1.
        if (equip.equip.holes.Count > 1 && (equip.equip.holes[1] != 0))
        {
            ItemBase gemItem = ConfigInstance.Instance().GetItem(equip.equip.holes[1]);
            if (gemItem != null)
            {
                GemBase gemBase = ((GemConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem)).GetGemById(gemItem.SublistID);
                if (gemBase != null)
                {
                    //刷新宝石描述信息
                    if (gemBase.propType == (uint)EWarriorIntProps.WarriorIntProps_Shove || gemBase.propType == (uint)EWarriorIntProps.WarriorIntProps_Crit)
                    {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"),
                        LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)(int)gemBase.propType) + "+" +
                        ((float)gemBase.propValue / Consts.PERCENT_BASE * 100.0f).ToString("f2") + "%");
                    }
                    else
                    {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"),
                        LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)(int)gemBase.propType) + "+" + gemBase.propValue);
                    }
                }
            }
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop2"), "static.none");
        }

        //装备属性
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("prop"),
                                                LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps) (int) et.propType1) + "+" + LuaCalcValue.CalcEquipProp(equip));
    }


    //宝石升级界面退出之后调用
    public void OnGemUpgradeSuccess(uint gradeIdx)
    {
        // gradeIdx is the socket index and selects the hole00 or hole01 transform; the inlay
        // animation is attached under its Item child, and the redraw waits until that animation
        // object calls its hide delegate.
        Transform trans = spriteLink.GetTransform("hole0"+gradeIdx);
        trans = trans.FindChild("Item");

        GameObject obj = UIHelper.AddChild(trans.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani008_XiangQian));
        HideDestroyGameObject hideDestroyGameObject = obj.GetComponent<HideDestroyGameObject>();
        hideDestroyGameObject.SetHideDelegate(RefreshAfterGemUpgrade);
    }

    private void RefreshAfterGemUpgrade()
    {
        GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextById("static.uplvsuccess"), 26);
        // Redraws the sockets and the spec together so the upgraded gem's new level and value
        // appear everywhere.
        RefreshHoles();
    }

    /****宝石****/
    public void RefreshHoles()
    {
        // Both sockets are redrawn before RefreshSpec because the spec texts also show the gem
        // properties.
        RefreshOneHole(0);
        RefreshOneHole(1);
        RefreshSpec();           //刷新属性值
    }

    private void RefreshOneHole(int idx) 
    {
        // Handlers and their data are rebound on every refresh, so a socket that changes between
        // filled and empty always gets the matching tap and long-press actions.
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
        Transform hole = spriteLink.GetTransform("hole0" + idx);
        //holeCheckOrLongPress代表该孔长按和短按后的功能
        UIButtonMessage holeCheckOrLongPress = UIButtonMessage.AttachUIButtonMessageForGO(hole.gameObject);
        // Messages go to this panel and are resolved by the string names set below, so renaming a
        // handler requires changing the matching string.
        holeCheckOrLongPress.target = gameObject;
        SpriteLink holeSpriteLink = hole.GetComponent<SpriteLink>();
        // A filled socket shows the gem and maps tap to inspect and long press to remove; an empty
        // socket shows the tip, resets the background to quality 0, maps tap to inlay and clears
        // the long-press action.
        if (equip.equip.holes.Count > idx && (equip.equip.holes[idx] != 0))
        {
            holeSpriteLink.GetTransform("tip").gameObject.SetActive(false);
            holeSpriteLink.GetTransform("item").gameObject.SetActive(true);
            ItemBase gemItem = ConfigInstance.Instance().GetItem(equip.equip.holes[idx]);
            if (gemItem != null)
            {
                IconDynAtlasManager.Instance.SetSprite(holeSpriteLink.GetPackedSprite("icon"), gemItem.m_AtlasPath, gemItem.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(holeSpriteLink.GetPackedSprite("bg"), gemItem.Quality);
                LanguageManager.Instance.SetSpriteText(holeSpriteLink.GetSpriteText("name"), gemItem.m_ItemName);
                GemBase gemBase = ((GemConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem)).GetGemById(gemItem.SublistID);
                if (gemBase != null)
                {
                    LanguageManager.Instance.SetSpriteText(holeSpriteLink.GetSpriteText("lv"), "LV" + gemBase.level);
                    // Unlike RefreshSpec, this socket label shows the raw propValue for every
                    // property type, including Shove and Crit.
                    LanguageManager.Instance.SetSpriteText(holeSpriteLink.GetSpriteText("effect"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gemBase.propType).ToString()) + "+" + gemBase.propValue);
                }
            }
            holeCheckOrLongPress.functionName = "OnClickCheckGem";
            holeCheckOrLongPress.longTimePressFunctionName = "OnClickUnInstallGem";
            // The socket index travels on the button's data and is read back by each handler from
            // the clicked object.
            holeCheckOrLongPress.data = idx;
        }
        else
        {
            holeSpriteLink.GetTransform("tip").gameObject.SetActive(true);
            holeSpriteLink.GetTransform("item").gameObject.SetActive(false);
            UIHelper.SetQualitySpriteByQuality(holeSpriteLink.GetPackedSprite("bg"), 0);
            holeCheckOrLongPress.functionName = "OnClickInlayGem";
            holeCheckOrLongPress.longTimePressFunctionName = string.Empty;
            holeCheckOrLongPress.data = idx;
        }
    }

    


    //查看宝石
    private void OnClickCheckGem(GameObject go) 
    {
        // Reads holes[idx] straight away, relying on the socket having been bound as filled by
        // RefreshOneHole.
        int idx = (int) go.GetComponent<UIButtonMessage>().data;
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
        uint gemId = equip.equip.holes[idx];
        // Opens the gem detail view in worn mode and passes the equipment id and socket index
        // along with the gem id.
        GameSceneController.Instance.InitGemItemSecondaryUI(gemId, ENModalType.hasWeared, m_Id, idx);
    }

    //镶嵌
    private void OnClickInlayGem(GameObject go) 
    {
        int idx = (int) go.GetComponent<UIButtonMessage>().data;
        // The same assemble data serves both the bag check below and the GemInstall bag view it
        // opens.
        GemAssembleData gemAssembleData = new GemAssembleData();
        gemAssembleData.equipId = m_Id.m_uniqueId;
        gemAssembleData.idx = (uint)idx;

        GemAssembleData data = (GemAssembleData)gemAssembleData;
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(data.equipId));
        if (null == equip) return;
        
        //一件装备要求具有的装备Flag
        uint euqipNeedFlag = 0;
        ItemBase equipItem = ConfigInstance.Instance().GetItem(equip.equip.template_id);
        if (null == equipItem) return;
        
        EquipTemplate equipConfig = ((EquipConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip)).GetEquipById(equipItem.SublistID);
        if (null == equipConfig) return;
        
        // The equipment type is what decides which gem flags may be set into it.
        euqipNeedFlag = equipConfig.equipType;
        //另一个孔已镶嵌的宝石Flag
        uint otherGemFlag = 0;
        // The flag of the gem in the opposite socket stays 0 when that socket is empty; otherwise
        // gems of the same flag are excluded below, so both sockets cannot hold one gem type.
        if (data.idx == 0)
        {
            if (equip.equip.holes.Count > 1 && (equip.equip.holes[1] != 0)) 
            {
                ItemBase otherGem = ConfigInstance.Instance().GetItem(equip.equip.holes[1]);
                otherGemFlag = otherGem.EqualityFlag;
            }
        }
        else
        {
            if (equip.equip.holes.Count > 0 && (equip.equip.holes[0] != 0)) 
            {
                ItemBase thisGem = ConfigInstance.Instance().GetItem(equip.equip.holes[0]);
                otherGemFlag = thisGem.EqualityFlag;
            }
        }
        //可以镶嵌的宝石Flag
        List<uint> canSetGemFlags = LuaCalcValue.GetGemFlagsByEquipType(euqipNeedFlag);
        List<object> gemItems = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_Gem);
        // Despite its name, this stays true only while no usable gem is found; it turns false at
        // the first bag gem whose flag is allowed and differs from the opposite socket's flag.
        bool isHaveGem = true;
        for (int i = 0; i < gemItems.Count; i++) 
        {
            // Each entry of the gem bag list is unboxed as a uint item id.
            uint gemId = (uint) gemItems[i];
            ItemBase gemItemInBag = ConfigInstance.Instance().GetItem(gemId);
            if (null == gemItemInBag)
            {
                continue;
            }
            if (canSetGemFlags.Contains(gemItemInBag.EqualityFlag)==false || gemItemInBag.EqualityFlag == otherGemFlag)
            {
                continue;
            }
            isHaveGem = false;
            break;
        }
        if (isHaveGem)
        {
            // Builds the error text from the allowed gem types except the opposite socket's flag,
            // joined by the "static.dunhao" separator, with cnt deciding when a separator is
            // needed. Example: allowed A, B, C with B in the other socket gives "A" + separator +
            // "C".
            string typeName = string.Empty;
            uint cnt = 0;
            for (int i = 0; i < canSetGemFlags.Count; i++)
            {
                if (otherGemFlag == canSetGemFlags[i])
                {
                    continue;
                }
                if (cnt > 0)
                {
                    typeName += LanguageManager.Instance.GetTextById("static.dunhao");
                }
                typeName += LanguageManager.Instance.GetTextById(string.Empty + (EGemType)(int)canSetGemFlags[i]);
                cnt++;
            }
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.noValidGem", typeName), string.Empty);
            return;
        }

        // Only reached when a usable gem exists; the bag opens in GemInstall mode with the
        // equipment id and socket index.
        BagShowController bagShowController = BagManager.Instance.CreateNewBagShowController(BagUIType.GemInstall);
        bagShowController.SetInitValue(gemAssembleData);
    }

    private void OnClickCloseModal()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    //拆卸
    private void OnClickUnInstallGem(GameObject go) 
    {
        // Stored in a field because the dialog callback only receives the layer and the pressed
        // button, not the socket.
        gemIdx = (int) go.GetComponent<UIButtonMessage>().data;
        //显示拆卸的对话框
        GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,true,LanguageManager.Instance.GetTextById("static.inlay.uninstall"),
            LanguageManager.Instance.GetTextById("static.cancel"),LanguageManager.Instance.GetTextById("static.sure"),OnClickBtn);
    }

    private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        // Only the RIGHT button sends the uninlay request for the stored socket; the dialog is
        // closed whichever button was pressed.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            GSNetManager.Instance.SendCGGemUnInlayReq(m_Id.m_uniqueId, (uint) gemIdx);
        }
        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }
}
