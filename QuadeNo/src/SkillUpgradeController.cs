/*
 * Runs the skill upgrade screen: the player picks other skills from the skills bag to consume,
 * sees the resulting level and stats previewed, and sends the upgrade request. SetInitParam stores
 * the target id and calls RefreshData, which caches the skill, its item template and skill config
 * and rebuilds selectedItemsList. OnStart wires the buttons and gives the scroll grid a provider
 * that calls back FetchObj, InitObj, GetContentCount and RealeaseObj to draw rows from that list.
 * Ticking a row flips its isSelected flag and reruns RefreshSpec. After the server ack, an effect
 * plays and then the data, grid and preview are rebuilt in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using data;
using protocol;

// 武功升级中的武功列表; 
public class SkillUpgradeSelectedSkillContentProvider : IUIGridDynContentProvider
{
	private SkillUpgradeController _content;

	public SkillUpgradeSelectedSkillContentProvider(SkillUpgradeController content)
	{
		this._content = content;
	}

	public override GameObject FetchGameObject(int index)
	{
		return _content.FetchObj(index);
	}

	public override int GetContentCount()
	{
		return _content.GetContentCount();
	}

	public override void InitGameObject(int index)
	{
		_content.InitObj(index);
	}

	public override void ReleaseGameObject(int index, GameObject go)
	{
		// The index is not used; the row object is handed straight back to the pool.
		_content.RealeaseObj(go);
	}
}

public class SkillUpgradeController : IPanelBase
{
	private static SkillUpgradeController instance;
	public static SkillUpgradeController Instance
	{
		get
		{
			return instance;
		}
	}

	SpriteLink spriteLink;
	/// <summary>
	/// Bag id of the skill being upgraded; if it is null, SetInitParam loads nothing.
	/// </summary>
	WrapPBUniqueId m_Id;
	/// <summary>
	/// skill, itemTemplate and sb are filled by RefreshData and dereferenced without checks in
	/// OnStart and RefreshSpec, so RefreshData must succeed first.
	/// </summary>
	PBSkill skill;
	ItemBase itemTemplate;
	SkillBase sb;

	ScrollList skillList;

	public class SelectedSkillItem
	{
		public bool isSelected;
		public PBSkill skill;
	}
	/// <summary>
	/// Candidate skills to consume, in display order; both the grid's row index and toggle.data
	/// index into this list.
	/// </summary>
	List<SelectedSkillItem> selectedItemsList = new List<SelectedSkillItem>();

	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}

	public void SetInitParam(WrapPBUniqueId skillId)
	{
		m_Id = skillId;
		if(m_Id == null)
		{
			return;
		}

		RefreshData();
	}

	// 从服务器获取数据, 初始化相关结构; 
	public void RefreshData()
	{
		// Each early return leaves the cached skill, template, config and list as they were.
		WrapSkill ws = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(m_Id);
		if(ws == null)
		{
			return;
		}

		skill = ws.skill;

		if(skill == null)
		{
			return;
		}
		itemTemplate = ConfigInstance.Instance().GetItem(skill.template_id);
		if(itemTemplate == null)
		{
			return;
		}

		sb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemTemplate.SublistID);
		if(sb == null)
		{
			return;
		}

		// New items start with isSelected false, so a rebuild drops every earlier selection.
		selectedItemsList.Clear();
		List<object> skillList = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_Skills);
		for(int i = 0; i < skillList.Count; ++i)
		{
			ws = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)skillList[i]);
			// Skills with a nonzero cardId belong to a warrior (RefreshSpec resolves cardId with
			// GetWarriorById) and are not offered.
			if(ws.cardId != 0)
			{
				continue;
			}

			// The target skill is excluded so it cannot consume itself.
			if(new WrapPBUniqueId(ws.skill.id).Equals(m_Id))
			{
				continue;
			}

			SelectedSkillItem item = new SelectedSkillItem();
			item.skill = ws.skill;
			selectedItemsList.Add(item);
		}

		// 非随机排序; 表示选中状态不会改变; 
		selectedItemsList.Sort(SortSkillsList);
	}

	/// <summary>
	/// Sorts ascending: lower quality first, then lower level, then less exp. For example, two
	/// skills of equal quality at levels 2 and 5 list the level 2 one first. If either template is
	/// missing, the pair compares equal.
	/// </summary>
	private int SortSkillsList(SelectedSkillItem a, SelectedSkillItem b)
	{
		ItemBase ia = ConfigInstance.Instance().GetItem(a.skill.template_id);
		if(ia == null)
		{
			return 0;
		}

		ItemBase ib = ConfigInstance.Instance().GetItem(b.skill.template_id);
		if(ib == null)
		{
			return 0;
		}

		if(ia.Quality != ib.Quality)
		{
			return (int)(ia.Quality - ib.Quality);
		}

		if(a.skill.level != b.skill.level)
		{
			return (int)(a.skill.level - b.skill.level);
		}

		return (int)(a.skill.exp - b.skill.exp);
	}

	// 计算本次消耗的武功总经验; 
	private uint CalculateNowAddExp()
	{
		// Sums the swallow exp that Lua gives each ticked skill from its template, level and
		// current exp. With nothing ticked, the result is 0.
		uint sumNowExp = 0;
		for(int i = 0; i < selectedItemsList.Count; ++i)
		{
			if(selectedItemsList[i].isSelected)
			{
				sumNowExp += LuaCalcValue.GetItemSwallowExp(selectedItemsList[i].skill.template_id, selectedItemsList[i].skill.level, selectedItemsList[i].skill.exp);
			}
		}

		return sumNowExp;
	}

	protected override void OnStart()
	{
		// itemTemplate comes from RefreshData, so SetInitParam must have run with a valid id
		// before the panel starts.
		UILabel spriteText = spriteLink.GetSpriteText("skillName");
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, itemTemplate.m_ItemName);

		UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickClose";

		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickBack";

		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickUpgrade";

		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("cancelBtn").gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickGiveUp";

		// From here on, the scroll grid builds its rows by calling back into FetchObj, InitObj,
		// GetContentCount and RealeaseObj.
		SkillUpgradeSelectedSkillContentProvider ctx = new SkillUpgradeSelectedSkillContentProvider(this);
		skillList = spriteLink.GetScroll("skillList");
		skillList.gridDyn.SetContentProvider(ctx);
		skillList.panel.ResetPosition();

		Refresh();
		RefreshSpec();
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
	}

	public override void Refresh()
	{
		base.Refresh();

		// Coin and Gold
		UIHelper.SetCoinText(spriteLink.GetSpriteText("mycoin"));
		UILabel c = spriteLink.GetSpriteText("mygold");
		c.text = HeroData.Instance.GetRoleGold().ToString();
	}

	public void RefreshTobeSwallowedSkills()
	{
		if(skillList == null)
		{
			return;
		}

		// Meant to run after RefreshData has rebuilt selectedItemsList. The provider is reset, and
		// the grid and scroll panel are repositioned for the new contents.
		skillList.gridDyn.ResetContentProvider();
		skillList.gridDyn.Reposition(true);
		skillList.panel.ResetPosition();
	}
	
	public override void RefreshSpec()
	{
		base.RefreshSpec();

		// The tip shows only when there is no candidate skill to consume.
		if(selectedItemsList.Count > 0)
		{
			spriteLink.GetTransform("tipTrans").gameObject.SetActive(false);
		}
		else
		{
			spriteLink.GetTransform("tipTrans").gameObject.SetActive(true);
		}

		// item info
		
		UILabel spriteText = spriteLink.GetSpriteText("lv");
		spriteText.text = ""+skill.level;
		
		spriteText = spriteLink.GetSpriteText("skillName");
		LanguageManager.Instance.SetSpriteText(spriteText, itemTemplate.m_ItemName);

		string desc = string.Empty;
		WrapSkill ws = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(m_Id);
		// For skillType 0 the text is the effect description followed by the power. An unattached
		// skill gets its power from Lua, and an attached one uses its warrior's GetHurt. The power
		// stays 0 if that warrior is not found.
		if(sb.skillType == 0)
		{
			desc += (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(sb);

			uint skillPower = 0;
			if(ws.cardId == 0)
			{
				skillPower = LuaCalcValue.CalcSkillPower(ws);
			}
			else
			{
				WrapWarrior warrior = HeroData.Instance.GetWarriorById(ws.cardId);
				if(warrior != null)
				{
					skillPower = warrior.warrior.GetHurt(ws.skill);
				}
			}
			
			desc += "" + skillPower;
		}
		else if(sb.skillType == 1)
		{
			// For skillType 1 the label is looked up by the EWarriorIntProps name of cittaType.
			// cittaValType 0 shows the raw value; any other type shows it as a percent of
			// Consts.PERCENT_BASE with two decimals, so a value equal to half of PERCENT_BASE
			// shows 50.00%.
			desc += LanguageManager.Instance.GetTextById("" + (EWarriorIntProps)sb.cittaType);
			float skillPower = LuaCalcValue.CalcSkillPower(skill.template_id, skill.level);
			if(sb.cittaValType == 0)
			{
				desc += skillPower;
			}
			else
			{
				string str = (skillPower / Consts.PERCENT_BASE * 100).ToString("f2");
				desc += string.Format("{0}%", str);
			}
		}

		UILabel s = spriteLink.GetSpriteText("nowProp");
		LanguageManager.Instance.SetSpriteText(s, desc);

		uint maxLevel = LuaCalcValue.GetItemMaxLevel(skill.template_id);
		// At max level the method returns here, so the exp bar, target level and next-stats labels
		// are not updated.
		if(skill.level >= maxLevel)
		{
			UILabel w = spriteLink.GetSpriteText("nextProp");
			LanguageManager.Instance.SetSpriteTextWithStringId(w, "skillupgrade.reachMax");
			return;
		}

		// Adds the selected exp to the current exp and spends it level by level. Example: level 3
		// with 20 exp and 200 selected, needing 100 at level 3 and 150 at level 4. 220 - 100
		// leaves 120 at level 4, and 120 < 150 stops, so the bar shows 120/150 and the target is
		// level 4.
		uint nowExp = CalculateNowAddExp();
		uint leftAddLevel = skill.level;
		uint needExp = LuaCalcValue.GetItemLevelUpNeedExp(skill.template_id, skill.level);
		uint sumExp = nowExp + ws.skill.exp;
		while(sumExp >= needExp)
		{
			sumExp -= needExp;
			++leftAddLevel;

			// On reaching maxLevel, needExp is not reloaded, so sumExp is the leftover measured
			// against the last level's requirement.
			if(leftAddLevel >= maxLevel)
			{
				break;
			}

			needExp = LuaCalcValue.GetItemLevelUpNeedExp(skill.template_id, leftAddLevel);
		}

		UILabel sell = spriteLink.GetSpriteText("cost");

		UISlider slider = spriteLink.GetSlider("nowExp");
		// A zero requirement, or a leftover above it, fills the bar instead of dividing by zero or
		// going past 1.
		if(needExp == 0)
		{
			slider.value = 1;
		}
		else if(sumExp> needExp)
		{
			slider.value = 1;
		}
		else
		{
			slider.value = (float)sumExp / (float)needExp;
		}
		
		s = spriteLink.GetSpriteText("nowPercent");
		s.text = string.Format("{0}/{1}", sumExp, needExp);

		s = spriteLink.GetSpriteText("destLevel");
		LanguageManager.Instance.SetSpriteTextWithStringId(s, "lvAppend", leftAddLevel);

		// 特效
		Transform extraEffect = spriteLink.GetTransform("afterEffect");
		// If no level is gained, the next-stats preview shows one level above the current one
		// instead of repeating the current stats.
		if(leftAddLevel <= skill.level)
		{
			leftAddLevel += 1;
		}

		desc = string.Empty;
		if(sb.skillType == 0)
		{
			desc += (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(sb);

			uint skillPower = 0;
			if(ws.cardId == 0)
			{
				// Unlike the current-stats branch, power here comes from the template id and the
				// previewed level, not from the WrapSkill.
				skillPower = LuaCalcValue.CalcSkillPower(itemTemplate.ItemID, leftAddLevel);
			}
			else
			{
				WrapWarrior warrior = HeroData.Instance.GetWarriorById(ws.cardId);
				if(warrior != null)
				{
					skillPower = warrior.warrior.GetHurt(ws.skill, leftAddLevel);
				}
			}
			
			desc += "" + skillPower;
		}
		else if(sb.skillType == 1)
		{
			desc += LanguageManager.Instance.GetTextById("" + (EWarriorIntProps)sb.cittaType);
			float skillPower = LuaCalcValue.CalcSkillPower(skill.template_id, leftAddLevel);
			if(sb.cittaValType == 0)
			{
				desc += skillPower;
			}
			else
			{
				string str = (skillPower / Consts.PERCENT_BASE * 100).ToString("f2");
				desc += string.Format("{0}%", str);
			}
		}

		s = spriteLink.GetSpriteText("nextProp");
		LanguageManager.Instance.SetSpriteText(s, desc);
	}

	private void OnSkillSelectionChange(object obj)
	{
		bool state = (bool)obj;

		// check mask modify data state; 
		UIToggle toggle = UIToggle.current;
		// InitObj stored the row index in toggle.data, which maps the clicked toggle back to its
		// list entry. An out-of-range index is logged and ignored.
		int idx = (int)toggle.data;
		if(selectedItemsList.Count <= idx)
		{
			Debug.LogError("Wrong index: " + idx);
			return;
		}
		SelectedSkillItem size = selectedItemsList[idx];
		size.isSelected = state;

		RefreshSpec();
	}

	public GameObject FetchObj(int idx)
	{
		// An out-of-range index returns null and takes nothing from the pool.
		if(idx >= selectedItemsList.Count)
		{
			return null;
		}

		GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_019WuGongShengJi_Res);
		return obj;
	}

	public int GetContentCount()
	{
		return selectedItemsList.Count;
	}

	public void InitObj(int idx)
	{
		if(idx >= selectedItemsList.Count)
		{
			return;
		}

		SelectedSkillItem item = selectedItemsList[idx];
		// Rows are pooled and reused, so every label, sprite, toggle and button is rewritten here
		// for the entry at idx.
		GameObject obj = skillList.gridDyn.GetGOByIndex(idx);
		SpriteLink tmpLink = obj.GetComponent<SpriteLink>();
		
		ItemBase skillInfo = ConfigInstance.Instance().GetItem(item.skill.template_id);
		UILabel skillName = tmpLink.GetSpriteText("skillName");
		skillName.text = Consts.ItemQualityColorStr[(EItemQuality)skillInfo.Quality] + skillInfo.m_ItemName;
		
		skillName = tmpLink.GetSpriteText("skillLv");
		LanguageManager.Instance.SetSpriteTextWithStringId(skillName, "lv", item.skill.level);

		skillName = tmpLink.GetSpriteText("skillExp");
		uint addExp = LuaCalcValue.GetItemSwallowExp(item.skill.template_id, item.skill.level, item.skill.exp);
		LanguageManager.Instance.SetSpriteTextWithStringId(skillName, "exp", addExp);
		
		UISprite sprite = tmpLink.GetPackedSprite("icon");
		IconDynAtlasManager.Instance.SetSprite(sprite, skillInfo.m_AtlasPath, skillInfo.m_SpriteName);
		
		sprite = tmpLink.GetPackedSprite("quality");
		UIHelper.SetQualitySpriteByQuality(sprite, skillInfo.Quality);
		
		UIToggle toggle = tmpLink.GetCheckBox("select");
		// Stores the list index for OnSkillSelectionChange; the toggle value mirrors the entry's
		// isSelected flag.
		toggle.data = idx;
		if(item.isSelected)
		{
			toggle.value = true;
		}
		else
		{
			toggle.value = false;
		}
		
		// enter detail button
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(tmpLink.GetTransform("item").gameObject);
		btnMsg.target = gameObject;
		btnMsg.functionName = "OnClickCheckItem";
		// The skill's PBUniqueId travels in the button data and is read back in OnClickCheckItem.
		btnMsg.data = item.skill.id;
		
		// EventDelegate.Set replaces any handler left on a reused row instead of adding another.
		EventDelegate.Set(toggle.onChange, new EventDelegate.Callback(OnSkillSelectionChange));
	}

	public void RealeaseObj(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	void OnClickClose()
	{
		GameSceneController.Instance.DestroyGO(0, 8);
	}

	void OnClickBack()
	{
		GameSceneController.Instance.DestroyAllGO(0, 8);
	}

	void OnClickCheckItem(GameObject go)
	{
		// The id attached in InitObj is wrapped to look up the full WrapSkill in the skills bag.
		PBUniqueId id = (PBUniqueId)go.GetComponent<UIButtonMessage>().data;
		
		WrapPBUniqueId ws = new WrapPBUniqueId(id);
		// 此处传入ws, 而非ws.skill, 因为需要显示[培养]中的附魂加成; 
		WrapSkill skill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(ws);
		GameSceneController.Instance.InitSkillItemSecondaryUI(skill, ENModalType.Check, false, 0);
	}

	void OnClickUpgrade()
	{
		// 是否有选中的武功
		bool hasSelected = false;
		// The request goes out only if at least one candidate is ticked. Otherwise a modal
		// appears, and its button just closes it.
		for(int i = 0; i < selectedItemsList.Count; ++i)
		{
			if(selectedItemsList[i].isSelected)
			{
				hasSelected = true;
				break;
			}
		}

		if(hasSelected)
		{
			SendCGUpgradeSkillReq();
		}
		else
		{
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
			                                             false,
			                                             LanguageManager.Instance.GetTextById("skillupgrade.noSelectedSkill"),
			                                             LanguageManager.Instance.GetTextById(""),
			                                             LanguageManager.Instance.GetTextById("static.sure"),
			                                             this.OnClickNoSelectedSkillModal,
			                                             "");
		}
	}

	public void OnClickNoSelectedSkillModal(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}

	void OnClickGiveUp()
	{
		// 将所有设为false; 刷新界面; 
		for(int i = 0; i < selectedItemsList.Count; ++i)
		{
			selectedItemsList[i].isSelected = false;
		}
		
		// After the flags are cleared, the rows the grid is showing are re-initialised so they
		// reflect them.
		skillList.gridDyn.ReInitAllShowedItems(0);
	}

	#region protocol

	// 脉技升级请求
	void SendCGUpgradeSkillReq()
	{
		// req.id is the target skill, and swallow_skills lists the id of each ticked candidate in
		// list order. The empty check repeats OnClickUpgrade's guard.
		CGUpgradeSkillReq req = new CGUpgradeSkillReq();
		req.id = skill.id;
		for(int i = 0; i < selectedItemsList.Count; ++i)
		{
			if(selectedItemsList[i].isSelected)
			{
				req.swallow_skills.Add(selectedItemsList[i].skill.id);
			}
		}

		if(req.swallow_skills.Count == 0)
		{
			Debug.LogError("Wrong swallow skill count!");
			return;
		}

		GSNetManager.Instance.SendData("protocol.CGUpgradeSkillReq", req, false);
	}

	public void OnRecvGCUpgradeSkillAck()
	{
		// If the effect cannot be created, the panel refreshes at once. Otherwise the refresh
		// waits until the effect's hide delegate fires.
		GameObject effectGO = UIHelper.AddChild(spriteLink.GetTransform("xinxi").gameObject, 
		                                        ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani005_WuGongShengJi));
		if(effectGO == null)
		{
			RefreshWhenUpgradeAck();
			return;
		}

		effectGO.transform.localPosition = new Vector3(-165, 15.0f, 0);
		HideDestroyGameObject hide = effectGO.GetComponent<HideDestroyGameObject>();
		hide.SetHideDelegate(RefreshWhenUpgradeAck);
	}

	// 升级后刷新界面; 
	private void RefreshWhenUpgradeAck()
	{
		// Order matters. RefreshData re-reads the skill and rebuilds the list from the bag, the
		// grid then redraws from that list, and RefreshSpec shows the new level and exp.
		RefreshData();
		RefreshTobeSwallowedSkills();
		RefreshSpec();
	}
	#endregion
}
