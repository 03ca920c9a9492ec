/*
 * Lets the player feed spare warrior cards and warrior souls into one acupoint and see the
 * resulting level before sending the request. The warrior comes from WarriorDetailPanel and the
 * acupoint is the one selected in WarriorSubJingMai. RefreshSpec reads that acupoint, rebuilds the
 * two candidate lists and clears both selections. Two scroll grids then pull their cells through
 * provider objects, which call back into the Fetch/Init/Release methods here. A click on a cell
 * updates the shared selection, redraws that cell and reruns RefreshExpPreview, which also sets
 * isFull to block further picks. OnClickUpgrade turns the selections into one CGAcupointEngulfReq
 * and closes the panel.
 */
using System;
using System.Collections.Generic;
using data;
using UnityEngine;
using protocol;

public class AcupointUpgrade : IPanelBase
{
	private SpriteLink spriteLink;
	private ScrollList warriorList;
	private ScrollList soulList;
	private AcupointUpgradeWarriorProvider warriorProvider;
	private AcupointUpgradeSoulProvider soulProvider;
	
	/// <summary>
	/// Cards that can be consumed, rebuilt by RefreshSpec; the providers and the selection indices
	/// all refer to positions in this list.
	/// </summary>
	private List<object> needShowWarriors = new List<object>();
	/// <summary>
	/// Soul item template ids from the soul bag, stored as objects and cast back to uint wherever
	/// they are read.
	/// </summary>
	private List<object> allSouls = new List<object>();
	
	/// <summary>
	/// Positions in needShowWarriors, not warrior ids; a selected card always counts once.
	/// </summary>
	private HashSet<int> selectedWarriorIndices = new HashSet<int>();
	/// <summary>
	/// Maps a position in allSouls to how many of that soul stack are chosen.
	/// </summary>
	private Dictionary<int, uint> selectedSoulNum = new Dictionary<int, uint>();
	
	/// <summary>
	/// Set by RefreshExpPreview when the preview reaches the maximum level; while it is true, both
	/// click handlers refuse new selections.
	/// </summary>
	private bool isFull = false;
	
	/// <summary>
	/// Wires the buttons by child name; both close and back go to OnClickClose. The exp slider's
	/// maxValue is the constant with id 3100, the same value used as the level cap elsewhere in
	/// this class. Slider values are therefore written as a level plus a fraction.
	/// </summary>
	void Awake()
	{
		spriteLink = gameObject.GetComponent<SpriteLink>();
		
		//关闭
		UIButton closeBtn = spriteLink.GetButton("closeBtn");
		UIButtonMessage closeBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
		closeBtnMsg.target 		= gameObject;
		closeBtnMsg.functionName= "OnClickClose";
		
		//返回
		UIButton backBtn = spriteLink.GetButton("backBtn");
		UIButtonMessage backBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(backBtn.gameObject);
		backBtnMsg.target 		= gameObject;
		backBtnMsg.functionName= "OnClickClose";
		
		//重置
		UIButton resetBtn = spriteLink.GetButton("resetBtn");
		UIButtonMessage resetBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(resetBtn.gameObject);
		resetBtnMsg.target 		= gameObject;
		resetBtnMsg.functionName= "OnClickReset";
		
		//升级
		UIButton upgradeBtn = spriteLink.GetButton("upgradeBtn");
		UIButtonMessage upgradeBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(upgradeBtn.gameObject);
		upgradeBtnMsg.target 		= gameObject;
		upgradeBtnMsg.functionName= "OnClickUpgrade";
		
		warriorList = spriteLink.GetScroll("warriorList");
		soulList = spriteLink.GetScroll("soulList");
		
		UISlider slider = spriteLink.GetSlider("exp");
		uint maxLevel = ConfigInstance.Instance().SCGetConstantValueById(3100u);
		slider.maxValue = maxLevel;
		
		// The providers read needShowWarriors and allSouls, which stay empty until RefreshSpec
		// fills them, so the grids start with zero items.
		warriorProvider = new AcupointUpgradeWarriorProvider(this);
		warriorList.gridDyn.SetContentProvider(warriorProvider);
		
		soulProvider = new AcupointUpgradeSoulProvider(this);
		soulList.gridDyn.SetContentProvider(soulProvider);
	}

	protected override void OnStart()
	{
		base.OnStart();
		
		RefreshSpec();

	}
	
	//根据穴位ID和等级获取穴位作用描述
	private string GetEffectByIdAndLevel(uint acupointId, uint level)
	{
		// Stays empty when the acupoint template is missing, so the caller shows a blank label.
		string acuPointEffectDes = string.Empty;
		
		AcupointTemplate template = ConfigInstance.Instance().GetAcupointByID(acupointId);
		if(template == null)
		{
			return acuPointEffectDes;
		}
		
		//当前级别穴位作用
		uint effectNum = LuaCalcValue.GetAcupointProp(acupointId, level);
		// The effect type is cast to EWarriorIntProps, and the enum name is used as the text id
		// for the label.
		acuPointEffectDes = LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)((int)template.effectType));
		// Effect types 821 and 823 are shown as a percentage after integer division by 100, so
		// 1250 becomes "+12%". All other types show the raw number, e.g. "+1250".
		if(template.effectType == 821u || template.effectType == 823u)
		{
			acuPointEffectDes		   += "+" + effectNum / 100 + "%";
		}
		else
		{
			acuPointEffectDes		   += "+" + effectNum;
		}
		
		return acuPointEffectDes;

	}
	
	/// <summary>
	/// Returns without changes if either panel instance is gone, if the selected index has no
	/// acupoint on the warrior, or if the template is missing. In those cases the lists and
	/// selections keep their previous contents.
	/// </summary>
	public override void RefreshSpec()
	{
		base.RefreshSpec();
		if(WarriorDetailPanel.Instance == null)
		{
			return;
		}
		
		if(WarriorSubJingMai.Instance == null)
		{
			return;
		}
		
		WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
		
		uint selectIndex = WarriorSubJingMai.Instance.NowSelectAcupointIndex;
		if(!warrior.warrior.acupoints.ContainsKey(selectIndex))
		{
			return;
		}
		
		PBAcupoint acupoint = warrior.warrior.acupoints[selectIndex];
		
		//读取acupoint表
		AcupointTemplate template = ConfigInstance.Instance().GetAcupointByID(acupoint.id);
		if(null == template)
		{
			return;
		}
		
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)((int)template.quality)] + template.name);
		UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("jiayibingding"), template.quality);

		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("level"),"lv",acupoint.level);
		
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("nowLevel"),"acupoint.nowLevel");

		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("nowLevelEffect"), GetEffectByIdAndLevel(acupoint.id, acupoint.level));
		
		uint maxLevel = ConfigInstance.Instance().SCGetConstantValueById(3100u);
		//如果当前级别达到最大级别
		if(acupoint.level >= maxLevel)
		{
			// At the cap the next-level effect is blanked; below the cap, RefreshExpPreview fills
			// nextLevelEffect later.
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("nextLevel"),"acupoint.maxLevel");
			spriteLink.GetSpriteText("nextLevelEffect").text = string.Empty;
		}
		else
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("nextLevel"),"acupoint.nextLevel");
		}

		// Both selections are positions in the lists rebuilt below, so they are cleared first. A
		// stale index could point at a different card or soul, or past the end of the list.
		selectedWarriorIndices.Clear();
		selectedSoulNum.Clear();
		
		// cardList holds warrior ids that are resolved through GetWarriorById. A card is skipped
		// if it sits in the fight or element formation, or if it is above level 1.
		List<object> cardList = HeroData.Instance.GetItemsListByBagType((uint)data.EBagType.BagType_WarriorCards);
		needShowWarriors = new List<object>();
		for(int i=0; i<cardList.Count; ++i)
		{
			WrapWarrior everyWrapWarrior = HeroData.Instance.GetWarriorById((uint)cardList[i]);
			
			//如果卡牌位置 布阵 元素布阵 等级大于1
			if(EWhereWarriorGo.EWWG_Fight == everyWrapWarrior.disposition
				|| EWhereWarriorGo.EWWG_Element == everyWrapWarrior.disposition
				|| everyWrapWarrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level) > 1)
			{
				continue;
			}
			
			needShowWarriors.Add(everyWrapWarrior);
		}
		
		if(needShowWarriors.Count <= 0)
		{
			spriteLink.GetTransform("noCards").gameObject.SetActive(true);
		}
		else
		{
			spriteLink.GetTransform("noCards").gameObject.SetActive(false);
		}
		
		// Resetting the provider, repositioning and resetting the scroll make the grid ask again
		// for the new count and cells.
		warriorList.gridDyn.ResetContentProvider();
		warriorList.gridDyn.Reposition(true);
		warriorList.panel.ResetPosition();
		
		// Every soul stack in the bag is offered, with no filtering.
		allSouls = HeroData.Instance.GetItemsListByBagType((uint)data.EBagType.BagType_WarriorSouls);
		
		if(allSouls.Count <= 0)
		{
			spriteLink.GetTransform("noSouls").gameObject.SetActive(true);
		}
		else
		{
			spriteLink.GetTransform("noSouls").gameObject.SetActive(false);
		}
		
		soulList.gridDyn.ResetContentProvider();
		soulList.gridDyn.Reposition(true);
		soulList.panel.ResetPosition();
		
		// Runs last because it reads the rebuilt lists; with the selections now empty, it shows
		// the acupoint's own level and exp.
		RefreshExpPreview();
	}
	
	/// <summary>
	/// Sums the engulf exp of the selected cards and souls and adds it to the acupoint's stored
	/// exp. It then walks levels forward to find the preview level and the leftover exp. It reads
	/// both panel singletons without checking them, so it relies on the instances that RefreshSpec
	/// checks.
	/// </summary>
	private void RefreshExpPreview()
	{
		//1.获取加经验
		uint addTotalExp = 0;
		foreach(int index in selectedWarriorIndices)
		{
			// Items missing from config add nothing to the total.
			WrapWarrior curWarrior = needShowWarriors[index] as WrapWarrior;
			
			ItemBase itemBase = ConfigInstance.Instance().GetItem(curWarrior.warrior.templateId);
			if(null == itemBase)
			{
				continue;
			}
			
			addTotalExp += itemBase.m_EngulfExp;
		}
		
		foreach(int key in selectedSoulNum.Keys)
		{
			ItemBase itemBase = ConfigInstance.Instance().GetItem((uint)allSouls[key]);
			if(null == itemBase)
			{
				continue;
			}
			
			// A soul adds its engulf exp times the chosen count; e.g. 3 chosen at 20 each add 60.
			addTotalExp += itemBase.m_EngulfExp * selectedSoulNum[key];
		}
		
		//2.改变预览级别
		WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
		
		uint selectIndex = WarriorSubJingMai.Instance.NowSelectAcupointIndex;
		if(!warrior.warrior.acupoints.ContainsKey(selectIndex))
		{
			return;
		}
		
		PBAcupoint curAcupoint = warrior.warrior.acupoints[selectIndex];
		
		//读取acupoint表
		AcupointTemplate template = ConfigInstance.Instance().GetAcupointByID(curAcupoint.id);
		if(null == template)
		{
			return;
		}
		
		uint curTotalExp = addTotalExp + curAcupoint.exp;
		
		uint maxLevel = ConfigInstance.Instance().SCGetConstantValueById(3100u);
		
		uint previewLevel = curAcupoint.level;
		uint levelUpNeedExp = 0;
		// Trace with level 3, stored exp 30, 200 added, need(3)=100, need(4)=150 and cap 10. The
		// total of 230 reaches 100, so the level becomes 4 and 130 is left. 130 is below 150, so
		// the loop stops and the preview shows level 4 with 130/150. A requirement of 0 always
		// passes, so the level climbs until the cap.
		while(true)
		{
			levelUpNeedExp = LuaCalcValue.GetAcupointLevelUpNeedExp(curAcupoint.id, previewLevel);
			if(curTotalExp >= levelUpNeedExp)
			{
				++previewLevel;
				// Reaching the cap ends the walk and discards the leftover exp, so the max-level
				// text is shown instead of a ratio.
				if(previewLevel >= maxLevel)
				{
					curTotalExp = 0;
					break;
				}
				
				curTotalExp -= levelUpNeedExp;
			}
			else
			{
				break;
			}
		}
		
		//预览级别
		spriteLink.GetSpriteText("destLevel").text = string.Empty + previewLevel;
		
		//预览经验
		if(previewLevel >= maxLevel)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("exp"),"acupoint.maxLevel");
			// Blocks further selections once the preview is at the cap, so no more material is
			// added than the cap can use.
			isFull = true;
		}
		else
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("exp"),"acupoint.exp", curTotalExp, levelUpNeedExp);
			isFull = false;
		}
		
		//接下来描述
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("nextLevelEffect"), GetEffectByIdAndLevel(curAcupoint.id, previewLevel));
		
		//经验条
		UISlider slider = spriteLink.GetSlider("exp");
		// With no requirement the bar is set to 1 outright, so there is no division by zero.
		if(levelUpNeedExp == 0)
		{
			slider.value = 1;
		}
		else
		{
			// Level plus fraction, on the 0..maxLevel scale set in Awake; e.g. level 4 with
			// 130/150 gives about 4.87. At the cap the leftover is 0, which gives exactly the
			// preview level.
			slider.value = (float)curTotalExp/(float)levelUpNeedExp + previewLevel;
		}
	}
	
	public int GetWarriorCount()
	{
		return needShowWarriors.Count;
	}
	
	/// <summary>
	/// Builds a pooled item-icon cell for a candidate card. It returns null for an index past the
	/// list or for a card with no item config. The button stores the list position in data, so
	/// OnWarriorClicked can find the card. The "hun" child is hidden here and shown for souls.
	/// </summary>
	public GameObject FetchWarriorObj(int index)
	{
		if(index >= needShowWarriors.Count)
		{
			return null;
		}
		
		WrapWarrior curWarrior = needShowWarriors[index] as WrapWarrior;
		
		ItemBase itemBase = ConfigInstance.Instance().GetItem(curWarrior.warrior.templateId);
		
		if(null == itemBase)
		{
			return null;
		}
		
		GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath+Consts.GM_007ItemIcon);
		SpriteLink link = obj.GetComponent<SpriteLink>();
		
		LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"),itemBase.m_ItemName);
		
		link.GetTransform("hun").gameObject.SetActive(false);
		
		//图标
		UISprite iconUISprite = link.GetPackedSprite("icon");
		IconDynAtlasManager.Instance.SetSprite(iconUISprite, itemBase.m_AtlasPath, itemBase.m_SpriteName);
		
		UISprite qualityUISprite = link.GetPackedSprite("quality");
		UIHelper.SetQualitySpriteByQuality(qualityUISprite, itemBase.Quality);
		
		UIButton button = (UIButton)(link.GetButton("btn"));
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnWarriorClicked";
		btnMsg.target = this.gameObject;
		btnMsg.data = index;
		return obj;
	}
	
	/// <summary>
	/// Toggles the card's selection. Adding is refused with a message while isFull, but removing is
	/// always allowed, so the preview can drop back below the cap.
	/// </summary>
	private void OnWarriorClicked(GameObject go)
	{
		UIButtonMessage uibtnmsg = go.GetComponent<UIButtonMessage>();
		int curIndex = (int)uibtnmsg.data;
		if(!selectedWarriorIndices.Contains(curIndex))
		{
			if(isFull)
			{
				//提示满级
				ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("acupointUpgrade.maxlevel"),string.Empty);
				return;
			}
			selectedWarriorIndices.Add(curIndex);
		}
		else
		{
			selectedWarriorIndices.Remove(curIndex);
		}
		// Redraws the clicked cell before the preview, so its enabled state matches the new
		// selection.
		InitWarriorObj(curIndex);
		RefreshExpPreview();
	}
	
	/// <summary>
	/// Called by the grid and after clicks to match a visible cell to the selection; indices with
	/// no current cell are skipped. Selected cards get their button disabled, together with any
	/// BoxCollider on it.
	/// </summary>
	public void InitWarriorObj(int index)
	{
		GameObject obj = warriorList.gridDyn.GetGOByIndex(index);
		if(null == obj)
		{
			return;
		}
		
		SpriteLink link = obj.GetComponent<SpriteLink>();
		
		UIButton button = link.GetButton("btn");
		
		if(selectedWarriorIndices.Contains(index))
		{
			button.isEnabled = false;
			BoxCollider box = button.GetComponent<BoxCollider>();
			if(null != box)
			{
				box.enabled = false;
			}
		}
		else
		{
			button.isEnabled = true;
		}
	}
	
	public void ReleaseWarriorObj(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}
		
	public int GetSoulCount()
	{
		return allSouls.Count;
	}
	
	/// <summary>
	/// Same cell layout as the cards, with the "hun" marker shown. The button data holds the
	/// position in allSouls for OnSoulClicked.
	/// </summary>
	public UnityEngine.GameObject FetchSoulObj(int index)
	{
		if(index >= allSouls.Count)
		{
			return null;
		}
		
		ItemBase itemBase = ConfigInstance.Instance().GetItem((uint)(allSouls[index]));
		
		if(null == itemBase)
		{
			return null;
		}
		
		GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath+Consts.GM_007ItemIcon);
		SpriteLink link = obj.GetComponent<SpriteLink>();
		
		LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"),itemBase.m_ItemName);
		
		link.GetTransform("hun").gameObject.SetActive(true);
		
		//图标
		UISprite iconUISprite = link.GetPackedSprite("icon");
		IconDynAtlasManager.Instance.SetSprite(iconUISprite, itemBase.m_AtlasPath, itemBase.m_SpriteName);
		
		UISprite qualityUISprite = link.GetPackedSprite("quality");
		UIHelper.SetQualitySpriteByQuality(qualityUISprite, itemBase.Quality);
		
		UIButton button = (UIButton)(link.GetButton("btn"));
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnSoulClicked";
		btnMsg.target = this.gameObject;
		btnMsg.data = index;
		return obj;
	}
	
	/// <summary>
	/// Each click adds one more of that soul. Only OnClickReset clears soul choices. InitSoulObj
	/// disables the button once the chosen count reaches the owned amount.
	/// </summary>
	private void OnSoulClicked(GameObject go)
	{
		UIButtonMessage uibtnmsg = go.GetComponent<UIButtonMessage>();
		int curIndex = (int)uibtnmsg.data;
		if(isFull)
		{
			//提示满级
			ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("acupointUpgrade.maxlevel"),string.Empty);
			return;
		}
		
		if(!selectedSoulNum.ContainsKey(curIndex))
		{
			selectedSoulNum[curIndex] = 1;
		}
		else
		{
			selectedSoulNum[curIndex]++;
		}
		InitSoulObj(curIndex);
		RefreshExpPreview();
	}
	
	public void InitSoulObj(int index)
	{
		GameObject obj = soulList.gridDyn.GetGOByIndex(index);
		if(null == obj)
		{
			return;
		}
		
		SpriteLink link = obj.GetComponent<SpriteLink>();
		
		// The owned amount is read from the player's items by template id.
		uint totalSoulNum = HeroData.Instance.GetItem((uint)(allSouls[index]));
		uint usedSoulNum = 0;
		if(selectedSoulNum.ContainsKey(index))
		{
			usedSoulNum = selectedSoulNum[index];
		}
		
		// Shows the owned amount minus the chosen amount; e.g. 5 owned with 2 chosen shows 3.
		link.GetSpriteText("num").text = string.Empty + (totalSoulNum - usedSoulNum);
		
		UIButton button = link.GetButton("btn");
		
		if(totalSoulNum <= usedSoulNum)
		{
			button.isEnabled = false;
		}
		else
		{
			button.isEnabled = true;
		}
	}
	
	public void ReleaseSoulObj(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}
	
	/// <summary>
	/// Destroys this panel through the scene controller by its UI index.
	/// </summary>
	private void OnClickClose(GameObject go)
	{
		GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_PARENT, (uint)SceneDefine.EGameUIIndex.ACUPOINT_UPGRADE);
	}
	
	/// <summary>
	/// Clears both selections and rebuilds both grids, so every visible cell is initialized again.
	/// It then recomputes the preview and isFull from the acupoint alone.
	/// </summary>
	private void OnClickReset(GameObject go)
	{
		selectedWarriorIndices.Clear();
		selectedSoulNum.Clear();
		warriorList.gridDyn.ResetContentProvider();
		warriorList.gridDyn.Reposition(true);
		warriorList.panel.ResetPosition();

		soulList.gridDyn.ResetContentProvider();
		soulList.gridDyn.Reposition(true);
		soulList.panel.ResetPosition();
		RefreshExpPreview();
	}
	
	/// <summary>
	/// With nothing selected it shows a modal whose handler only closes that modal. Otherwise it
	/// sends the request and closes the panel at once, without waiting for a reply.
	/// </summary>
	private void OnClickUpgrade(GameObject go)
	{
		if(selectedWarriorIndices.Count == 0 && selectedSoulNum.Count == 0)
		{
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,false,LanguageManager.Instance.GetTextById("acupoint.noSelectAnythin"),LanguageManager.Instance.GetTextById("static.cancel"),LanguageManager.Instance.GetTextById("static.sure"),OnClickNoSelectionModalBtn,string.Empty);
			return;
		}
		
		SendCGAcupointEngulfReq();
		
		GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_PARENT, (uint)SceneDefine.EGameUIIndex.ACUPOINT_UPGRADE);
		
	}
	
	private void OnClickNoSelectionModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}
	
	/// <summary>
	/// The header names the displayed warrior's template id and the selected acupoint index. Each
	/// selected card becomes an entry with its template id and count 1, and each soul stack becomes
	/// an entry with its item id and chosen count. The warrior variable is reused for the card
	/// entries after the header fields are read.
	/// </summary>
	private void SendCGAcupointEngulfReq()
	{
		protocol.CGAcupointEngulfReq cgAcupointEngulfReq = new protocol.CGAcupointEngulfReq();
		WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
		cgAcupointEngulfReq.template_id = warrior.warrior.templateId;
		cgAcupointEngulfReq.index = WarriorSubJingMai.Instance.NowSelectAcupointIndex;
		
		foreach(int key in selectedWarriorIndices)
		{
			warrior = needShowWarriors[key] as WrapWarrior;
			protocol.ItemAcupointEngulf itemEngulf = new protocol.ItemAcupointEngulf();
			itemEngulf.item_id = warrior.warrior.templateId;
			itemEngulf.num = 1;
			cgAcupointEngulfReq.items.Add(itemEngulf);
		}
		
		foreach(int key in selectedSoulNum.Keys)
		{
			protocol.ItemAcupointEngulf itemEngulf = new protocol.ItemAcupointEngulf();
			itemEngulf.item_id = (uint)allSouls[key];
			itemEngulf.num = selectedSoulNum[key];
			cgAcupointEngulfReq.items.Add(itemEngulf);
		}
		
		GSNetManager.Instance.SendData("protocol.CGAcupointEngulfReq", cgAcupointEngulfReq, false);
	}
}
