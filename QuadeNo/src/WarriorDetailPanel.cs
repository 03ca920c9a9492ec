using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// Detail view for one warrior card. It has a paged portrait scroll that gridDyn fills through this
/// panel's FetchObj, ReleaseObj and GetCount. A header shows the selected warrior's name, level,
/// exp, stars and an upgrade hint. Five tab toggles load sub-panel prefabs. The selected warrior is
/// held in warriorTemplateId. Callers or paging set it, and every later read goes through
/// NowWarrior.
/// </summary>
public class WarriorDetailPanel : ITogglePanelBase {

    /// <summary>
    /// The values follow the order in which OnStart adds the five tab toggles. OnClickGoToUpStar
    /// compares upgradeStar with NowShowingIndex.
    /// </summary>
    public enum DetailType {
        prop = 0,
        relation,
        upgradeStar,
        develop,
        acupoint,
    };

    /// <summary>
    /// Id of the selected warrior. A value of 0 means none was chosen, and ResetAllItems then takes
    /// the first id of the sorted list. It is compared with the entries of nowShowItems and passed
    /// to HeroData.GetWarriorById.
    /// </summary>
    uint warriorTemplateId;
	
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel is
	/// alive.
	/// </summary>
	static WarriorDetailPanel instance;
	
    SpriteLink spriteLink;

    UIGridDyn gridDyn;
    UIScrollView scrollView;

    WarriorDetailProvider provider;
    /// <summary>
    /// Warrior ids in sorted order, boxed as object and cast back to uint when read. Index i is
    /// scroll page i, and it is the index FetchObj receives.
    /// </summary>
    List<object> nowShowItems = new List<object>();
	
    public data.EEquipType nowEquipType;
	
	public bool wearSkill;

    public uint WarriorTemplateId
	{
		get
		{
			return warriorTemplateId;
		}
		set
		{
			warriorTemplateId = value;
		}
	}
	public static WarriorDetailPanel Instance
	{
		get
		{
			return instance;
		}
	}
	
	/// <summary>
	/// Looks the warrior up again on every access instead of caching it. ResetAllItems treats a
	/// null result as an id that was not found.
	/// </summary>
	public WrapWarrior NowWarrior
	{
		get
		{	
			WrapWarrior warrior = HeroData.Instance.GetWarriorById( warriorTemplateId );
			return warrior;		
		}
	}
	
	/// <summary>
	/// Registers the singleton and wires the two buttons by name. UIButtonMessage sends
	/// functionName to target, so closeBtn reaches OnClickClose and backBtn reaches
	/// OnClickBackToCity.
	/// </summary>
	void Awake () {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        //Close
        UIButtonMessage btnMsg;
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickClose";
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickBackToCity";

        // The grid and its scroll panel both come from the same "warrior" scroll entry, so pages
        // and grid cells line up.
        gridDyn = spriteLink.GetScroll("warrior").gridDyn;
        scrollView = spriteLink.GetScroll("warrior").panel;
        scrollView.pageMoveSpeed = 50f;

	}

    /// <summary>
    /// The provider is registered and the page callback hooked before ResetAllItems runs, because
    /// that call rebuilds the grid with gridDyn.ClearAndInitFromIndex.
    /// </summary>
    protected override void OnStart()
    {
        provider = new WarriorDetailProvider(this);
        gridDyn.SetContentProvider(provider);

        gridDyn.initType = UIGridDyn.InitType.FromMiddle;
        scrollView.onPageChanged = OnPageChangedDeletegate;


        // Each tab pairs a checkbox with the prefab path it loads. The five entries are added in
        // DetailType order: prop, relation, shengxing, peiyang, jingmai.
        UIToggleControlGO allTogs = new UIToggleControlGO();
        allTogs.toggle = spriteLink.GetCheckBox("prop");
        allTogs.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_XinXi;
        allToggleControlls.Add(allTogs);

        allTogs = new UIToggleControlGO();
        allTogs.toggle = spriteLink.GetCheckBox("relation");
        allTogs.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_YuanFen;
        allToggleControlls.Add(allTogs);

        allTogs = new UIToggleControlGO();
        allTogs.toggle = spriteLink.GetCheckBox("shengxing");
        allTogs.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_shengxing;
        allToggleControlls.Add(allTogs);

        allTogs = new UIToggleControlGO();
        allTogs.toggle = spriteLink.GetCheckBox("peiyang");
        allTogs.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_PeiYang;
        allToggleControlls.Add(allTogs);

        allTogs = new UIToggleControlGO();
        allTogs.toggle = spriteLink.GetCheckBox("jingmai");
        allTogs.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_JinMai;
        allToggleControlls.Add(allTogs);

        OnUIToggleSet();

        ResetAllItems();

    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Rebuilds the id list from the warrior card bag and sorts it. It then picks a default
    /// selection, finds the selection's index, resets the scroll, restarts the grid at that page
    /// and redraws the header. For example, with the sorted list [7, 3, 9] and warriorTemplateId 9,
    /// sel becomes 2 and the grid starts at page 2. An id that is not in the list leaves sel at 0.
    /// </summary>
    public void ResetAllItems()
    {
        nowShowItems.Clear();

		if( HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards) != null)
        {
			// The list is replaced by the one the bag returns, then sorted in place with
			// Sorter.SortWarriorList. If the bag is missing, the list stays empty.
			nowShowItems = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_WarriorCards);
			nowShowItems.Sort(Sorter.SortWarriorList);
		}

        // 如果没有指定武将，则显示第一个武将        
        if (warriorTemplateId == 0)
        {
			warriorTemplateId = (uint)nowShowItems[0];
        }

        int sel = 0;
        for (int i = 0; i < nowShowItems.Count; ++i)
        {
            uint wId = (uint)nowShowItems[i];
            if (wId == warriorTemplateId)
            {
                sel = i;
                break;
            }
        }

        // This check comes after the index search. On failure the method returns before the
        // scroll, grid and header are touched, so the previous display stays.
        if (NowWarrior == null) {
            Debug.LogError("Warrior not found, id: " + warriorTemplateId);
            return;
        }

        scrollView.ResetPosition();
        gridDyn.ClearAndInitFromIndex(sel);

        SetNowSelectWarriorInfo();
    }

    /// <summary>
    /// Fills the header from two configs. The item config comes from the warrior's templateId, and
    /// the warrior config comes from the item's SublistID. If either is missing, the method returns
    /// and the header is left as it was. Both name branches prefix the text with the quality color
    /// string. The hero shows its Nick string prop, and other warriors show the item name.
    /// </summary>
    private void SetNowSelectWarriorInfo()
    {
        WrapWarrior warrior = NowWarrior;
        if (warrior != null)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
            if (item == null)
            {
                return;
            }

            WarriorBase warriorItem = ConfigInstance.Instance().GetWarriorById(item.SublistID);
            if (warriorItem == null)
            {
                return;
            }

            UILabel spriteText = spriteLink.GetSpriteText("name");
			if(warrior.warrior.isHero)
			{
				LanguageManager.Instance.SetSpriteText(spriteText, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + warrior.warrior.GetStringProp(EWarriorStringProps.WarriorStringProps_Nick));
			}
			else
			{
            	LanguageManager.Instance.SetSpriteText(spriteText, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
			}
            UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("jiayi"), item.Quality);
			
			spriteLink.GetSpriteText("lv").text = "" + warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level);
			
			spriteText = spriteLink.GetSpriteText("trait");
            // A growthTrait of 0 clears the label. Any other value is cast to EWarriorTraits, and
            // that enum's name is used as the string id.
            if (warriorItem.growthTrait == 0)
            {
                spriteText.text = "";
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "" + (EWarriorTraits)warriorItem.growthTrait);
            }

            spriteText = spriteLink.GetSpriteText("Aptitudes");
            // Aptitudes text appears only when the warrior's props entry exists and holds the
            // Aptitudes key. The value is formatted into "static.Aptitudes" and colored by
            // quality.
            WarriorPropsConfig PropConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig;
            WarriorPropsBase warriorPropbase = PropConfig.GetWarriorPropsById(warriorItem.warrorPropsId);
            if (warriorPropbase != null  && warriorPropbase.allProps.ContainsKey(EWarriorIntProps.WarriorIntProps_Aptitudes))
            {
                string str = LanguageManager.Instance.GetTextByIdWithArgs("static.Aptitudes", new object[] { warriorPropbase.allProps[EWarriorIntProps.WarriorIntProps_Aptitudes] });
                LanguageManager.Instance.SetSpriteText(spriteText, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + str);
            }
            else
            {
                spriteText.text = "";
            }

            spriteText = spriteLink.GetSpriteText("exp");
            UISlider silder = spriteLink.GetSlider("exp").GetComponent<UISlider>();
            uint level = warrior.warrior.GetIntProp( EWarriorIntProps.WarriorIntProps_Level);
            uint maxLevel = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).GetMaxLevel();
            // At or above the configured max level, the label shows maxLevel text and the bar is
            // full. Otherwise the label shows current/next exp and the bar shows the ratio. For
            // example, 30 of 120 gives "30/120" and 0.25. A nextExp of 0 yields 1.0 instead of
            // dividing by zero.
            if (level >= maxLevel)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "static.maxLevel");
                silder.value = 1.0f;
            }
            else
            {
                // Exp
                uint curretnexp = warrior.warrior.GetIntProp( EWarriorIntProps.WarriorIntProps_Exp);
				uint nextExp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).
					GetLevelUpExpByLevel(warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level),(EItemQuality)item.Quality);
                LanguageManager.Instance.SetSpriteText(spriteText, string.Format("{0}/{1}", curretnexp, nextExp));
                float rate = nextExp == 0 ? 1.0f : (float)curretnexp / (float)nextExp;
                silder.value = rate;
            }

            // Star 
            Transform[] starBG = spriteLink.GetTransformArr("starBG");
            uint maxStar = warriorItem.maxStar;
            for (int i = 0; i < starBG.Length; ++i)
            {
                // Each background slot covers two star levels; slot i is shown while 2*i <
                // maxStar. With maxStar 5, slots 0, 1 and 2 are shown, the last for stars 5 and 6.
                if (i * 2 < maxStar)
                {
                    starBG[i].gameObject.SetActive(true);
                }
                else
                {
                    starBG[i].gameObject.SetActive(false);
                }
            }

            // Each icon stands for two star levels, so shouldShow is curStar divided by two and
            // rounded up. An odd curStar turns its last shown icon into a half star. For curStar
            // 5, shouldShow is 3: icons 0 and 1 are full and icon 2 is half. For curStar 4, icons
            // 0 and 1 are full. For 0, no icon shows.
            Transform[] star = spriteLink.GetTransformArr("star");
			uint curStar = warrior.warrior.GetIntProp( EWarriorIntProps.WarriorIntProps_Stars);
            uint shouldShow = 0;//明星的个数
            if (curStar % 2 == 0)
            {
                shouldShow = curStar / 2;
            }
            else
            {
                shouldShow = curStar / 2 + 1;
            }

            for (int i = 0; i < star.Length; ++i)
            {
                if (i + 1 > shouldShow)
                {
                    star[i].gameObject.SetActive(false);
                }
                else
                {
                    star[i].gameObject.SetActive(true);
                    UISprite sp = star[i].gameObject.GetComponent<UISprite>();
                    if (curStar % 2 == 0)
                    {
                        sp.spriteName = Consts.Star;
                    }
                    else if (i == shouldShow - 1)
                    {
                        sp.spriteName = Consts.HalfStar;
                    }
                    else
                    {
                        sp.spriteName = Consts.Star;
                    }
                }
            }

            //战法上阵状态
            if (warrior.pos == Consts.INVALID_WARRIORPOSITION)
            {
                spriteLink.GetTransform("state").gameObject.SetActive(false);
            }
            else
            {
                spriteLink.GetTransform("state").gameObject.SetActive(true);
            }


            //升星合击显示
            spriteLink.GetTransform("combineIcon").gameObject.SetActive(false);


            //升星加号
            Transform upstarTF = spriteLink.GetTransform("upstar");
            // The upgrade hint shows only when the shengxing function is open and the warrior can
            // pay for its next star. The function counts as open when its dungeonId is strictly
            // below the current dungeon and its m_Lev is at most the warrior's level.
            bool showUpstar = false;

            //跳转按钮功能开放
            BtnLevCtrConfig btnLevCtrConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BtnLevCtr) as BtnLevCtrConfig;
            BtnLevCtrBase ShengXin = btnLevCtrConfig.GetBtnLevCtrById(data.EFunctionLevelOpenType.EFLOT_Dizi_ShengXin);
            if (ShengXin.dungeonId < HeroData.Instance.CurrentDungeonId
                && ShengXin.m_Lev <= NowWarrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level))
            {
                // The hero is found by matching templateId with HeroData's hero warrior. The hero
                // uses a consumption id looked up by star count.
                if (NowWarrior.warrior.templateId == HeroData.Instance.GetHeroWarrior().warrior.templateId)
                {
                    //主角
                    WarriorUpgradeStarConfig starConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig;
                    uint consumeId = starConfig.GetLeaderWarriorUpgradeStarConsumtionIdByLevel(warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars));
                    // A consumption id of 0 means no entry exists for this star count, so the hint
                    // stays hidden.
                    if (consumeId != 0)
                    {
                        ConsumptionConfig cc = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig;
                        if (cc.CanConsum(consumeId))
                        {
                            showUpstar = true;
                        }
                    }
                }
                else
                {
                    // 武将
                    WarriorUpgradeStarConfig starConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig;
                    // For other warriors the cost template is found by quality and stars. The hint
                    // also needs a rob info entry for this item's card fragment. Then the coin,
                    // item-count and soul-stone costs must each be no more than what HeroData
                    // reports.
                    WarriorUpgradeStarTemplate tpl = starConfig.GetWarriorUpgradeStarConsumByStarAndQualily(item.Quality, NowWarrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars));
                    if (tpl != null)
                    {
                        ItemConfig rb = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig;
                        RobInfoBase rib = rb.GetRobInfoByEquleFlag(EItemType.IT_CardFragment , item.ItemID);
                        if (rib != null)
                        {
                            if (tpl.coinConsum <= HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin) &&
                                tpl.upDanConsum <= HeroData.Instance.GetItem(30020) &&
                                tpl.soulConsum <= HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SoulStone))
                            {
                                showUpstar = true;
                            }
                        }
                    }
                }
            }
            // The UIButtonMessage is added only when the object has none. An existing component is
            // reused on later refreshes, so the click handler is never attached twice.
            if (showUpstar)
            {
                upstarTF.gameObject.SetActive(true);
                UIButtonMessage msg = upstarTF.GetComponent<UIButtonMessage>();
                if (msg == null)
                {
                    msg = upstarTF.gameObject.AddComponent<UIButtonMessage>();
                    msg.target = gameObject;
                    msg.functionName = "OnClickGoToUpStar";
                }
            }
            else
            {
                upstarTF.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Does nothing when the shengxing tab is already showing. Otherwise it selects that tab by
    /// setting its checkbox value.
    /// </summary>
    void OnClickGoToUpStar()
    {
        if (NowShowingIndex == (int)DetailType.upgradeStar)
        {
            return;
        }
        spriteLink.GetCheckBox("shengxing").value = true;

    }

    /// <summary>
    /// Plays the star-up effect flying to the last shown star icon. (stars + 1) / 2 is the number
    /// of shown icons, so subtracting 1 gives the last one. For example, 3 stars give 2, so the
    /// target is star[1]. When the effect object hides, RefreshPanel runs.
    /// </summary>
    public void ShowUpStarAnim()
    {
        Transform[] star = spriteLink.GetTransformArr("star");
        WrapWarrior warrior = NowWarrior;
		uint curstar = warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars);
        curstar = (curstar + 1) / 2;

        Transform starTrans = star[curstar - 1];
        // Converts the icon's local position through its parent into world space.
        // InverseTransformPoint then maps it into the effect's local space, so the tween's "to"
        // lands on the icon.
        Vector3 pos = starTrans.parent.TransformPoint(starTrans.localPosition);
        GameObject star_anim = UIHelper.AddChild(gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi_ShengXin_Ani));
        pos = star_anim.transform.InverseTransformPoint(pos);

        Transform tmp = star_anim.transform.FindChild("star");
        TweenPosition tp = tmp.GetComponent<TweenPosition>();
        tp.to = pos;
        tp.ResetToBeginning();
        tp.enabled = true;
        HideDestroyGameObject hddo = star_anim.GetComponent<HideDestroyGameObject>();
        hddo.SetHideDelegate(RefreshPanel);
    }

    /// <summary>
    /// Runs after the star effect. It rebuilds the list and header with the new star count, plays
    /// the shengxing sub-panel's prop animation if that panel exists, then refreshes the open tab.
    /// </summary>
    void RefreshPanel()
    {
        ResetAllItems();

        if (WarriorSubShengXing.Instance != null)
        {
            WarriorSubShengXing.Instance.ShowPropUpAnim();
        }
        RefreshSubPanel();
    }

    /// <summary>
    /// Maps the page index to a list entry, makes it the selection, and redraws the header and the
    /// open tab. It does not rebuild the grid. A page outside the list is logged and leaves the
    /// selection unchanged.
    /// </summary>
    void OnPageChangedDeletegate(int page)
    {        
        if (nowShowItems.Count > page)
        {
			warriorTemplateId = (uint)nowShowItems[page];
        }
        else
        {
            Debug.LogError("Wrong warriorList index: " + page);
            return;
        }
        
        SetNowSelectWarriorInfo();       

        RefreshSubPanel();
    }

    /// <summary>
    /// Builds the portrait for a list index. It follows item config, then warrior config, then
    /// fight-anim config. Null is returned for an index past the list or any missing config. The
    /// object comes from the PoolManager pool, and its "image" sprite is set from the anim config's
    /// atlas path and sprite name.
    /// </summary>
    public GameObject FetchObj(int index)
    {
		if(nowShowItems.Count <= index)
		{
			return null;
		}

        WrapWarrior warrior = HeroData.Instance.GetWarriorById((uint)nowShowItems[index]);

        ItemBase item = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
        if (item == null)
        {
            return null;
        }

        WarriorBase warriorItem = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (warriorItem == null)
        {
            return null;
        }

        FightAnimaBase config = ConfigInstance.Instance().GetFightAnimaById(warriorItem.fightAnimId);

        if (config == null)
        {
            return null;
        }

        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_005DiZi_Res);
        SpriteLink link = go.GetComponent<SpriteLink>();
        UISprite image = link.GetPackedSprite("image");
        WarriorDynAtlasManager.Instance.SetSprite(image, config.m_ImageAtlasPath, config.m_ImageSpriteName);

        return go;
    }

    public void InitObj(int index)
    {

    }

    /// <summary>
    /// Gives the portrait back to the same pool that FetchObj takes from.
    /// </summary>
    public void ReleaseObj(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    /// <summary>
    /// One page per listed warrior.
    /// </summary>
    public int GetCount()
    {
        return nowShowItems.Count;
    }

    public override void Refresh()
    {
        base.Refresh();
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();
    }

    /// <summary>
    /// Refreshes only the first tab whose loaded object is active, then stops. Tabs whose object
    /// was never loaded (go null) are skipped.
    /// </summary>
    public void RefreshSubPanel()
    {
        for (int i = 0; i < allToggleControlls.Count; ++i) {
            if (allToggleControlls[i].go != null && allToggleControlls[i].go.activeSelf)
            {
                IPanelBase panel = allToggleControlls[i].go.GetComponent<IPanelBase>();
                panel.RefreshSpec();
                return;
            }
        }
	}
	
	/// <summary>
	/// Destroys this panel through GameSceneController, using its common-static type and id.
	/// </summary>
	void OnClickClose(GameObject obj)
    {
        GameSceneController.Instance.DestroyGO(GameSceneController.GoType.GT_Common_Static, GameSceneController.CommonGo.GC_WarriorDetailPanel);
    }
	
	void OnClickBackToCity()
	{
		// Passes the same type and id as OnClickClose, but calls DestroyAllGO instead of
		// DestroyGO.
		GameSceneController.Instance.DestroyAllGO(GameSceneController.GoType.GT_Common_Static, GameSceneController.CommonGo.GC_WarriorDetailPanel);
	}
}
