/*
 * Shows another player's warriors in a detail view: a paged scroll of warrior images, a header
 * with the selected warrior's name, level, trait, aptitudes, experience and stars, and three
 * toggled sub-panels. NowPlayerInfo needs to be set before OnStart runs, because it builds the
 * sorted id list, picks the starting warrior and creates the provider that OnStart hands to the
 * grid. After that, each page change stores the new id, redraws the header and refreshes whichever
 * sub-panel is open. The static Instance lets sub-panels read NowWarrior, and FetchObj, ReleaseObj
 * and GetCount build pooled views from the same id list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using data;

public class PlayerWarriorDetailPanel : ITogglePanelBase
{
	/// <summary>
	/// Id of the selected warrior, looked up through GetWarriorById. Zero means none is chosen yet,
	/// so the NowPlayerInfo setter will pick the first sorted entry.
	/// </summary>
	private uint warriorTemplateId = 0;
	public uint WarriorTemplateId {
		get { 
			return this.warriorTemplateId; 
		}
		set {
			this.warriorTemplateId = value; 
		}
	}

	/// <summary>
	/// Set in Awake and cleared on destroy, so readers such as the acupoint sub-panel get null once
	/// this panel is gone.
	/// </summary>
	private static PlayerWarriorDetailPanel instance = null;
	public static PlayerWarriorDetailPanel Instance {
		get { 
			return instance; 
		}
	}
	
	private SpriteLink spriteLink = null;
	private UIGridDyn gridDyn = null;
	private UIScrollView scrollView = null;
	private PlayerAllInfo info;
	private PlayerWarriorDetailProvider provider;

	/// <summary>
	/// Boxed uint warrior ids, in display order. A page index in the scroll is an index into this
	/// list.
	/// </summary>
	private List<object> nowShowItems = new List<object>();
	public PlayerAllInfo NowPlayerInfo
	{
		get { 
			return info;
		}
		set {
			this.info = value;
			// Setting this rebuilds the roster; if the player has no warrior bag the list stays
			// empty and no fighter is preselected.
			nowShowItems.Clear();
			if(info.allInfo.GetBagByType(EBagType.BagType_WarriorCards)!= null)
			{
				nowShowItems = info.allInfo.GetItemsListByBagType((uint)EBagType.BagType_WarriorCards);
				nowShowItems.Sort(SortWarriorList);
			}
			if(this.warriorTemplateId == 0 && this.nowShowItems.Count > 0)
			{
				// The list holds boxed uint ids, so this unboxing cast needs exactly uint.
				this.warriorTemplateId = (uint)this.nowShowItems[0];
			}
			// Rebuilt on every set, so the provider always sees the current list.
			this.provider = new PlayerWarriorDetailProvider(this);
		}
	}

	/// <summary>
	/// Comparison for the roster: heroes first, then disposition ascending, then stars ascending,
	/// then level descending, and then slot position or, in the bag, item id. For example, two
	/// non-heroes with the same disposition and 3 and 5 stars give 3 - 5 = -2, so the 3-star
	/// warrior comes first.
	/// </summary>
	private int SortWarriorList(object a, object b)
	{
		uint idA = (uint)a;
		uint idB = (uint)b;
		
		WrapWarrior warriorA = info.allInfo.GetWarriorById(idA);
		WrapWarrior warriorB = info.allInfo.GetWarriorById(idB);
		
		if (warriorA.warrior.isHero != warriorB.warrior.isHero){
			if (warriorA.warrior.isHero == true){
				return -1;
			}else{
				return 1;
			}
		}
		
		if (warriorA.disposition != warriorB.disposition){
			return (int)(warriorA.disposition) - (int)(warriorB.disposition);
		} else {
			ItemBase itemA = ConfigInstance.Instance().GetItem(warriorA.warrior.templateId);
			ItemBase itemB = ConfigInstance.Instance().GetItem(warriorB.warrior.templateId);
			if(warriorA.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars)!= warriorB.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars)){
				return (int)(warriorA.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars) - warriorB.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars));
			}else if (warriorA.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level) != warriorB.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level)){
				return (int)(warriorB.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level) - warriorA.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level));
			} else {
				// Warriors outside the bag are ordered by their slot; bag warriors have no slot,
				// so the item id decides.
				if (warriorA.disposition != EWhereWarriorGo.EWWG_Bag){
					return (int)(warriorA.pos - warriorB.pos);
				}else{
					return (int)(itemA.ItemID - itemB.ItemID);
				}
			}
		}
	}

	public WrapWarrior NowWarrior
	{
		get {
			// Looked up on every access and may be null when the id is not in the player's data.
			WrapWarrior tmp = info.allInfo.GetWarriorById(warriorTemplateId);
			return tmp;
		}
	}

	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();

		// Both the close and back buttons send to OnClickClose by name.
		UIButtonMessage umsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		umsg.target = gameObject;
		umsg.functionName = "OnClickClose";

		umsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
		umsg.target = gameObject;
		umsg.functionName = "OnClickClose";
		
		gridDyn = spriteLink.GetScroll("warrior").gridDyn;
		scrollView = spriteLink.GetScroll("warrior").panel;
	}
	
	protected override void OnStart()
	{
		UIToggleControlGO info = new UIToggleControlGO();
		info.toggle = spriteLink.GetCheckBox("prop");
		info.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_XinXi_Other;
		allToggleControlls.Add(info);

		info = new UIToggleControlGO();
		info.toggle = spriteLink.GetCheckBox("relation");
		info.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_YuanFen_Other;
		allToggleControlls.Add(info);

		info = new UIToggleControlGO();
		info.toggle = spriteLink.GetCheckBox("jingmai");
		info.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_JinMai_Other;
		allToggleControlls.Add(info);
		
		OnUIToggleSet();
	
		// Stays 0 when the selected id is not in the list, so the grid then starts at the first
		// warrior.
		int searchIndex = 0;
		for(int i = 0; i < nowShowItems.Count; i++)
		{
			uint warriorTemplateId = (uint)nowShowItems[i];
			if(warriorTemplateId == this.warriorTemplateId)
			{
				searchIndex = i;
				break;
			}
		}
		
		// When no warrior is found this returns before the grid and the page handler are wired, so
		// the scroll stays empty.
		if(NowWarrior == null)
		{
			Debug.LogError("Warrior not found, id: " + warriorTemplateId);
			return;
		}
		
		gridDyn.SetContentProvider(provider);
		gridDyn.initType = UIGridDyn.InitType.FromMiddle;
		// The selected warrior's index is given to the grid before the reset call.
		gridDyn.manualMinIndex = searchIndex;
		gridDyn.ResetContentProvider();
		
		scrollView.onPageChanged = OnPageChangedDeletegate;
		
		SetNowSelectWarriorInfo();
	}
	
	protected override void OnDestroyCallBack ()
	{
		base.OnDestroyCallBack ();
		instance = null;
	}

	private void SetNowSelectWarriorInfo()
	{
		// When the item or warrior config is missing, this returns early and the header keeps its
		// earlier text.
		WrapWarrior w = NowWarrior;
		if(w != null)
		{
			ItemBase item = ConfigInstance.Instance().GetItem(w.warrior.templateId);
			if(item == null)
			{
				return;
			}
			
			WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);

			if(warrior == null)
			{
				return;
			}

			//name
			UILabel nameObj = spriteLink.GetSpriteText("name");
			uint quality = item.Quality;
			// Heroes show their nickname and other warriors show the item name. Both get the
			// quality colour prefix.
			if(w.warrior.isHero)
			{
				LanguageManager.Instance.SetSpriteText(nameObj, Consts.ItemQualityColorStr[(EItemQuality)quality] + w.warrior.GetStringProp(EWarriorStringProps.WarriorStringProps_Nick));
			}
			else
			{
				LanguageManager.Instance.SetSpriteText(nameObj, Consts.ItemQualityColorStr[(EItemQuality)quality] + item.m_ItemName);
			}
			
			//jiayi
			UISprite jiayiSprite = spriteLink.GetPackedSprite("jiayi");
			UIHelper.SetJiaYiBingDingByQuality(jiayiSprite, quality);
			
			//lv
			spriteLink.GetSpriteText("lv").text = "" + w.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level);
			
			//trait
			nameObj = spriteLink.GetSpriteText("trait");
			if(warrior.growthTrait == 0)
			{
				nameObj.text = "";
			}
			else
			{
				// The trait enum's name is used as the text id. A trait of 0 leaves the label
				// blank.
				LanguageManager.Instance.SetSpriteTextWithStringId(nameObj, "" + (EWarriorTraits)warrior.growthTrait);
			}


			//Aptitudes
			nameObj = spriteLink.GetSpriteText("Aptitudes");
			WarriorPropsConfig propsConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig;
			WarriorPropsBase baseData = propsConfig.GetWarriorPropsById(warrior.warrorPropsId);
			if(baseData!=null && baseData.allProps.ContainsKey(EWarriorIntProps.WarriorIntProps_Aptitudes))
			{
				string strAptitudes = LanguageManager.Instance.GetTextByIdWithArgs("static.Aptitudes", baseData.allProps[EWarriorIntProps.WarriorIntProps_Aptitudes]);

				LanguageManager.Instance.SetSpriteText(nameObj, Consts.ItemQualityColorStr[(EItemQuality)quality] + strAptitudes);
			}
			else
			{
				nameObj.text = "";
			}

			
			//exp
			nameObj = spriteLink.GetSpriteText("exp");
			UISlider expSlider = spriteLink.GetSlider("exp").GetComponent<UISlider>();
			
			uint level = w.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level);
			uint maxLevel = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).GetMaxLevel();
			// At or above the max level, the bar is drawn full and the level text replaces the
			// numbers.
			if(level >= maxLevel)
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(nameObj, "static.maxLevel");
				expSlider.value = 1;
			}
			else
			{
				uint hasExperience = w.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Exp);
				uint experience = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).GetLevelUpExpByLevel(w.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level),(EItemQuality)item.Quality);
				LanguageManager.Instance.SetSpriteText(nameObj, string.Format("{0}/{1}", hasExperience, experience));
				
				// A zero requirement counts as full. For example, 30 of 120 gives 0.25.
				float value = experience == 0 ? 1 : (1.0f) * hasExperience / experience;
				expSlider.value = value;
			}

			
			//star
			Transform[] starBGs = spriteLink.GetTransformArr("starBG");
			// Each background slot stands for two star points; slot i is shown while i*2 <
			// maxStar, so maxStar 6 shows slots 0 to 2.
			uint maxStar = warrior.maxStar;
			for(int i = 0; i < starBGs.Length; i++)
			{
				if(i*2 < maxStar)
				{
					starBGs[i].gameObject.SetActive(true);
				}
				else
				{
					starBGs[i].gameObject.SetActive(false);
				}
			}
			
			Transform[] stars = spriteLink.GetTransformArr("star");
			uint hasStar = w.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars);
			// Each star icon holds two star points, rounded up. For example, 5 points show three
			// icons with the last one half, and 4 points show two full icons.
			uint needShowStarCount = 0;
			if(hasStar % 2 == 0)
			{
				needShowStarCount = hasStar/2;
			}
			else
			{
				needShowStarCount = hasStar/2 + 1;
			}
			for(int i = 0; i < stars.Length; i++)
			{
				if(i+1 > needShowStarCount)
				{
					stars[i].gameObject.SetActive(false);
				}
				else
				{
					stars[i].gameObject.SetActive(true);
					UISprite s = stars[i].gameObject.GetComponent<UISprite>();
					if(hasStar % 2 == 0)
					{
						s.spriteName = Consts.Star;
					}
					else
					{
						if(i == needShowStarCount - 1)
						{
							s.spriteName = Consts.HalfStar;
						}
						else
						{
							s.spriteName = Consts.Star;
						}
					}
				}
			}
			
			// combine
			if(w.pos == Consts.INVALID_WARRIORPOSITION)
			{
				spriteLink.GetTransform("state").gameObject.SetActive(false);
			}
			else
			{
				spriteLink.GetTransform("state").gameObject.SetActive(true);
			}
			
			spriteLink.GetTransform("combineIcon").gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// An out-of-range page is logged and leaves the selection, header and sub-panel unchanged.
    /// </summary>
    void OnPageChangedDeletegate(int page)
	{
		if(nowShowItems.Count > page)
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
	
	public GameObject FetchObj(int index)
	{
		// Returns null past the end of the list. Otherwise it takes a pooled view and sets its
		// image from the warrior's fight animation config.
		if(nowShowItems.Count <= index)
		{
			return null;
		}
		
		WrapWarrior w = info.allInfo.GetWarriorById((uint)nowShowItems[index]);
		
		ItemBase item = ConfigInstance.Instance().GetItem(w.warrior.templateId);
		WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(item.SublistID);
		FightAnimaBase fightAnimaBase = ConfigInstance.Instance().GetFightAnimaById(warriorBase.fightAnimId);

		GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_005DiZi_Res);
		
		SpriteLink link = go.GetComponent<SpriteLink>();

		UISprite sprite = link.GetPackedSprite("image");
		WarriorDynAtlasManager.Instance.SetSprite(sprite, fightAnimaBase.m_ImageAtlasPath, fightAnimaBase.m_ImageSpriteName);
		return go;
	}
	
	public void InitObj(int index)
	{
	}
	
	public void ReleaseObj(GameObject go)
	{
		// Hands views back to the same pool FetchObj takes them from.
		PoolManager.Instance().ReleaseObj(go);
	}
	
	public int GetCount()
	{
		return nowShowItems.Count;
	}

	public override void Refresh ()
	{
		base.Refresh ();
	}

	public override void RefreshSpec ()
	{
		base.RefreshSpec ();
	}
	
	public void RefreshSubPanel()
	{
		// Only the first open sub-panel is refreshed, and it has to carry an IPanelBase component.
		for(int i = 0; i < allToggleControlls.Count; i++)
		{
			if(allToggleControlls[i].go != null && allToggleControlls[i].go.activeSelf == true)
			{
				IPanelBase panel = allToggleControlls[i].go.GetComponent<IPanelBase>();
				panel.RefreshSpec();
				break;
			}
		}
	}

	void OnClickClose(GameObject obj)
	{
		// Closes the modal dialog on the main UI layer.
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
	}
}
