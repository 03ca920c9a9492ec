/*
 * Runs the refining panel, where the player fills a row of slots with cards, soul fragments,
 * equipment or skills and submits them in one refine request. Per-type candidate lists are built
 * from the hero's bags and sorted by quality; a type button auto-fills the slots from its list, a
 * slot click either clears that slot or opens the RefineBag picker, and the refine button sends a
 * CGLianHuaReq. The slot contents live in selectedItems, keyed by slot index, and nowRefineType
 * decides how each value is cast, so the two must change together. OnRefineSuccess clears the
 * selection and rebuilds the current type's list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;
using data;

public class Refine : IPanelBase {

	/// <summary>
	/// Set in Awake so other code reaches the panel through Instance; it is never cleared here.
	/// </summary>
	private static Refine instance;
	private SpriteLink spriteLink;

	public EItemType nowRefineType = EItemType.IT_Card;
	/// <summary>
	/// Slot transforms from the SpriteLink, assigned in OnStart, so MaxSelectNum and
	/// RefreshItemsShow need OnStart to have run.
	/// </summary>
	private Transform[] SelectedItemTrans;
	/// <summary>
	/// Template ids of karma targets for the warriors in the current fight formation, without
	/// duplicates; read by CheckKarmaItem.
	/// </summary>
	public List<uint> karmaTemplateIds = new List<uint>(); 

	/// <summary>
	/// Candidate lists: equips and skills hold bag unique ids, warriors and souls hold template
	/// ids.
	/// </summary>
	private List<WrapPBUniqueId> allEquips = new List<WrapPBUniqueId>();
	private List<WrapPBUniqueId> allSkills = new List<WrapPBUniqueId>();
	private List<uint> allWarriors = new List<uint>();
	private List<uint> allSouls = new List<uint>();
	
	/// <summary>
	/// Slot index to selected item: a boxed uint template id for cards, a PBUIntPair of template id
	/// and amount for souls, a WrapPBUniqueId for equips and skills; each value must match what
	/// nowRefineType implies.
	/// </summary>
	private Dictionary<int, object> selectedItems = new Dictionary<int, object>(); //装备或者技能

	/// <summary>
	/// Cursor into the current type's list, kept between clicks so pressing the same type button
	/// again continues after the last item taken; reset to 0 when the type changes.
	/// </summary>
	private int lastAutoAddMaxIdx;

	public static Refine Instance { get { return instance; }}

	void Awake() {
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
	}

	/// <summary>
	/// Each type button carries its EItemType in data and each slot its index, so the shared
	/// handlers know what was pressed.
	/// </summary>
	protected override void OnStart () {
		GetKaramTemplateIds();

		nowRefineType = EItemType.IT_Card;
		UIButtonMessage msg = null;
		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addCard").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickAddItems";
		msg.data = EItemType.IT_Card;
		
		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addsoul").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickAddItems";
		msg.data = EItemType.IT_CardFragment;
		
		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addequip").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickAddItems";
		msg.data = EItemType.IT_Equip;

		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addskill").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickAddItems";
		msg.data = EItemType.IT_Skill;

		// Slots are fetched before the first RefreshItemsShow, which indexes them.
		SelectedItemTrans = spriteLink.GetTransformArr("items");
		for (int i = 0; i < SelectedItemTrans.Length; i ++) {
			msg = UIButtonMessage.AttachUIButtonMessageForGO(SelectedItemTrans[i].gameObject);
			msg.target = gameObject;
			msg.functionName = "OnClickOneSlot";
			msg.data = i;
		}        
		GetAllData();

		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("refine").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickRefine";

		RefreshItemsShow();
	}

	private void GetAllData() {
		RefreshSingleTypeList(EItemType.IT_Card);
		RefreshSingleTypeList(EItemType.IT_Skill);
		RefreshSingleTypeList(EItemType.IT_Equip);
		RefreshSingleTypeList(EItemType.IT_CardFragment);
	}

	/// <summary>
	/// Rebuilds one candidate list from its bag: cards only when their disposition is EWWG_Bag,
	/// equips and skills only when cardId is 0, souls for every template key.
	/// </summary>
	private void RefreshSingleTypeList(EItemType type) {
		switch (type) {
		case EItemType.IT_CardFragment:
			allSouls.Clear();
			Bag soulBag = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorSouls);
			foreach (uint soul in soulBag.templateItems.Keys) {
				allSouls.Add(soul);
			}
			allSouls.Sort(SortSoulList);
			break;
		case EItemType.IT_Card:
			allWarriors.Clear();
			Bag warriorBag = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards);
			foreach (WrapWarrior wrapWarrior in warriorBag.warriorCards.Values) {
				if (wrapWarrior.disposition != EWhereWarriorGo.EWWG_Bag) {
					continue;
				}
				allWarriors.Add(wrapWarrior.warrior.templateId);
			}
			allWarriors.Sort(SortWarriorList);
			break;
		case EItemType.IT_Equip:
			allEquips.Clear();
			Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);
			foreach (WrapPBUniqueId uid in equipBag.equips.Keys) {
				WrapEquip equip = equipBag.equips[uid];
				if (equip.cardId != 0) {
					continue;
				}
				allEquips.Add(uid);
			}
			allEquips.Sort(SortEquipList);
			break;
		case EItemType.IT_Skill:
			allSkills.Clear();
			Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);
			foreach (WrapPBUniqueId uid in skillBag.skills.Keys) {
				WrapSkill skill = skillBag.skills[uid];
				if (skill.cardId != 0) {
					continue;
				}
				allSkills.Add(uid);
			}
			allSkills.Sort(SortSkillList);
			break;
		}
	}

	//魂魄按品质
	private int SortSoulList(uint a, uint b) {
		ItemBase ia = ConfigInstance.Instance().GetItem(a);
		ItemBase ib = ConfigInstance.Instance().GetItem(b);
		if (ia.Quality != ib.Quality) {
			// Lower quality first; equal qualities compare as 0.
			return (int)(ia.Quality - ib.Quality);
		}
		return 0;
	}

	//卡牌按 品质|price
	private int SortWarriorList(uint a, uint b) {
		WrapWarrior ca = HeroData.Instance.GetWarriorById(a);
		WrapWarrior cb = HeroData.Instance.GetWarriorById(b);

		ItemBase ia = ConfigInstance.Instance().GetItem(ca.warrior.templateId);
		ItemBase ib = ConfigInstance.Instance().GetItem(cb.warrior.templateId);
		uint qa = ia.Quality;
		uint qb = ib.Quality;
		if (qa != qb) {
			// qa and qb are uint, so 2 - 4 wraps to 4294967294 and the int cast gives back -2;
			// lower quality comes first, then lower price.
			return (int)(qa - qb);
		}
		if (ca.GetPrice() != cb.GetPrice()) {
			return (int)(ca.GetPrice() - cb.GetPrice());
		}
		return 0;
	}
	
	//装备 按 品质|price
	private int SortEquipList(WrapPBUniqueId a, WrapPBUniqueId b) {
		// Same ordering as cards: quality first, then price, both ascending.
		WrapEquip ea = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(a);
		WrapEquip eb = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(b);

		ItemBase ia = ConfigInstance.Instance().GetItem(ea.equip.template_id);
		ItemBase ib = ConfigInstance.Instance().GetItem(eb.equip.template_id);
		uint qa = ia.Quality;
		uint qb = ib.Quality;
		if (qa != qb) {
			return (int)(qa - qb);
		}
		if (ea.GetPrice() != eb.GetPrice()) {
			return (int)(ea.GetPrice() - eb.GetPrice());
		}
		return 0;
	}
	//技能 按品质
	private int SortSkillList(WrapPBUniqueId a, WrapPBUniqueId b) {
		// Skills compare by quality only.
		WrapSkill sa = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(a);
		WrapSkill sb = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(b);

		ItemBase ia = ConfigInstance.Instance().GetItem(sa.skill.template_id);
		ItemBase ib = ConfigInstance.Instance().GetItem(sb.skill.template_id);
		
		if (ia.Quality != ib.Quality) {
			return (int)(ia.Quality - ib.Quality);
		}
		return 0;
	}


	/// <summary>
	/// Walks the fight formation's warrior slots, skipping zero ids and ids with no item or warrior
	/// entry, and collects each karma entry's objId once. The list is only appended to, never
	/// cleared.
	/// </summary>
	private void GetKaramTemplateIds() {
		Formation formation = HeroData.Instance.GetFormation();

		foreach (uint uid in formation.fightWarriors.Values) {
			if (uid == 0) {
				continue;
			}
			ItemBase itemWarriorInfo = ConfigInstance.Instance().GetItem(uid);
			if (itemWarriorInfo == null) {
				continue;
			}
			WarriorBase wbase = ConfigInstance.Instance().GetWarriorById(itemWarriorInfo.SublistID);
			if (wbase == null) {
				continue;
			}

			for (int i = 0; i < wbase.karmaIdList.Count; i ++) {
				KarmaBase karmaInfo = ((KarmaConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma)).GetKarmaById(wbase.karmaIdList[i]);
				if (karmaInfo == null) {
					continue;
				}
				if (karmaTemplateIds.Contains(karmaInfo.objId)) {
					continue;
				}
				karmaTemplateIds.Add(karmaInfo.objId);
			}
		}
	}

	/// <summary>
	///  按类型返回 优先列表
	/// </summary>
	public object GetItemsListByType(EItemType type) {
		// Returns List<uint> for cards and souls, List<WrapPBUniqueId> for skills and equips, and
		// null for any other type; callers must cast to match.
		switch (type) {
		case EItemType.IT_Card:
			return allWarriors;
		case EItemType.IT_CardFragment:
			return allSouls;
		case EItemType.IT_Skill:
			return allSkills;
		case EItemType.IT_Equip:
			return allEquips;
		default:
			return null;
		}
	}

	public bool CheckKarmaItem(uint templateId) {
		return karmaTemplateIds.Contains(templateId);
	}

	/// <summary>
	/// Slot count; reading it before OnStart has assigned the slots throws.
	/// </summary>
	public int MaxSelectNum { get { return SelectedItemTrans.Length; }} 

	private void OnClickRefine() {
		bool confirm = false;
		// Only soul fragments are checked: any selected one with quality 4 or higher asks for
		// confirmation before refining.
		if (nowRefineType == EItemType.IT_CardFragment) {
			foreach (object obj in selectedItems.Values) {
				PBUIntPair item = (PBUIntPair)obj;
				ItemBase ib = ConfigInstance.Instance().GetItem(item.first);
				if (confirm) {
					break;
				}
				if (ib != null && ib.Quality >= 4) {
					confirm = true;
					break;
				}
			}
		}

		if (confirm) {
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, 
			                                             LanguageManager.Instance.GetTextById("staitc.purpleitemrefinewarn"), 
			                                             LanguageManager.Instance.GetTextById("static.cancel"), 
			                                             LanguageManager.Instance.GetTextById("static.ok"), 
			                                             OnClickBtn, "");
			return;
		}

		SureRefine();
	}
	
	/// <summary>
	/// Closes the dialog in any case; only the right-hand button, labelled with the ok text, goes
	/// on to refine.
	/// </summary>
	private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx) {
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
		if (btnIdx == ENModalButtonIndex.RIGHT) {
			SureRefine();
		}
	}

	/// <summary>
	/// 确定精化
	/// </summary>
	private void SureRefine() {
		// Builds the request from the selection: equips and skills as unique-id pairs tagged with
		// the type, cards as template id with amount 1, souls as their stored pair.
		CGLianHuaReq req = new CGLianHuaReq();
		
		bool isPurpleHunpo=false;
		switch (nowRefineType) {
		case EItemType.IT_Equip:
		case EItemType.IT_Skill:
			foreach (object obj in selectedItems.Values) {
				PBUniqueIdPair item = new PBUniqueIdPair();
				item.type = (uint)nowRefineType;
				item.id = ((WrapPBUniqueId)obj).m_uniqueId;
				req.ids.Add(item);				
			}
			break;
		case EItemType.IT_Card:
			foreach (object obj in selectedItems.Values) {
				PBUIntPair item = new PBUIntPair();
				item.first = (uint)obj;
				item.second = 1;
				req.item_ids.Add(item);
			}
			break;
		case EItemType.IT_CardFragment:
			foreach (object obj in selectedItems.Values) {
				PBUIntPair item = (PBUIntPair)obj;
				req.item_ids.Add(item);
				ItemBase ib = ConfigInstance.Instance().GetItem(item.first);
				if (isPurpleHunpo == false && ib != null && ib.Quality >= 4) {
					isPurpleHunpo = true;
				}
			}
			break;
		}

		// An empty selection shows an error and sends nothing.
		if (req.ids.Count == 0 && req.item_ids.Count == 0) {
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("refin.nonebutrefine"), "");
			return;
		}

		GSNetManager.Instance.SendData("protocol.CGLianHuaReq", req, false);
	}


	/// <summary>
	/// 点击选一个类型自动全选所有列表
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnClickAddItems(GameObject go) {
		// Switching type resets the cursor; each click clears the selection and refills from slot
		// 0. Example with 7 cards and 5 slots: the first click takes list entries 0 to 4 and
		// leaves the cursor at 5; the next takes 5, 6, then wraps to 0, 1, 2, leaving it at 3.
		EItemType itemType = (EItemType)go.GetComponent<UIButtonMessage>().data;
		if (nowRefineType != itemType) {
			nowRefineType = itemType;
			lastAutoAddMaxIdx = 0;
		}
		selectedItems.Clear();
		switch (itemType) {
		case EItemType.IT_Card:
			for (int i = 0; i < SelectedItemTrans.Length; i ++) {
				// Stops when the list is shorter than the slot row, so no list position fills two
				// slots in one click; the ContainsValue check also stops the fill when the wrapped
				// cursor reaches a value already taken.
				if (i >= allWarriors.Count) {
					break;
				}
				if (lastAutoAddMaxIdx >= allWarriors.Count) {
					lastAutoAddMaxIdx = 0;
				}
				if (selectedItems.ContainsValue(allWarriors[lastAutoAddMaxIdx])) {
					break;
				}
				selectedItems[i] = allWarriors[lastAutoAddMaxIdx ++];

			}
			break;
		case EItemType.IT_CardFragment:
			for (int i = 0; i < SelectedItemTrans.Length; i ++) {
				if (i >= allSouls.Count) {
					break;
				}
				if (lastAutoAddMaxIdx >= allSouls.Count) {
					lastAutoAddMaxIdx = 0;
				}
				if (selectedItems.ContainsValue(allSouls[lastAutoAddMaxIdx])) {
					break;
				}
				bool found = false;
				// Besides the value check, scans the pairs already placed in slots 0 to i-1 for
				// the same template id; the cursor advances only when a new pair is added.
				for (int j = 0; j < selectedItems.Count; j ++) {
					PBUIntPair pair = (PBUIntPair)selectedItems[j];
					if (pair.first == allSouls[lastAutoAddMaxIdx]) {
						found = true;
						break;
					}
				}

				if (found == false) {
					PBUIntPair pair = new PBUIntPair();
					pair.first = allSouls[lastAutoAddMaxIdx ++];
					// The pair's second half is what HeroData.GetItem returns for the template id;
					// RefreshItemsShow shows it as the slot's number when above 1.
					pair.second = HeroData.Instance.GetItem(pair.first);
					selectedItems[i] = pair;
				}
			}
			break;
		case EItemType.IT_Equip:
			for (int i = 0; i < SelectedItemTrans.Length; i ++) {
				if (i >= allEquips.Count) {
					break;
				}
				if (lastAutoAddMaxIdx >= allEquips.Count) {
					lastAutoAddMaxIdx = 0;
				}
				if (selectedItems.ContainsValue(allEquips[lastAutoAddMaxIdx])) {
					break;
				}
				selectedItems[i] = allEquips[lastAutoAddMaxIdx ++];
				
			}
			break;
		case EItemType.IT_Skill:
			for (int i = 0; i < SelectedItemTrans.Length; i ++) {
				if (i >= allSkills.Count) {
					break;
				}
				if (lastAutoAddMaxIdx >= allSkills.Count) {
					lastAutoAddMaxIdx = 0;
				}
				if (selectedItems.ContainsValue(allSkills[lastAutoAddMaxIdx])) {
					break;
				}
				selectedItems[i] = allSkills[lastAutoAddMaxIdx ++];
				
			}
			break;
		default:
			Debug.LogError("What item Type is this?" + itemType);
			return;
		}
		// Nothing could be selected: report that the chosen type has no items, using the type's
		// localized name.
		if (selectedItems.Count == 0) {
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("refine.noItem", LanguageManager.Instance.GetTextById(nowRefineType.ToString())), "");
		}
		RefreshItemsShow();
	}

	private void OnClickOneSlot(GameObject go) {
		int idx = (int)go.GetComponent<UIButtonMessage>().data;
		// An empty slot opens the picker for that slot; a filled slot is cleared instead.
		if (selectedItems.ContainsKey(idx) == false) {
			GoToBag(idx);
		} else {
			selectedItems.Remove(idx);
			RefreshItemsShow();
		}
	}

	private void GoToBag(int idx) {
		GameObject childModule = UIHelper.AddChild(gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_073LianHua01));
		RefineBag rb = childModule.GetComponent<RefineBag>();
		// The picker gets the slot index and the same selectedItems dictionary object, so changes
		// it makes land in this panel's selection.
		rb.SetInitParam(idx, selectedItems);
	}


	/// <summary>
	/// Only the current type's list is rebuilt; the other lists keep their contents.
	/// </summary>
	public void OnRefineSuccess() {
		selectedItems.Clear();
		RefreshSingleTypeList(nowRefineType);
		RefreshItemsShow();
	}

	/// <summary>
	/// 根据选择的物品刷新显示
	/// </summary>
	public void RefreshItemsShow() {
		for (int i = 0; i < SelectedItemTrans.Length; i ++) {
			Transform item = SelectedItemTrans[i];
			UISprite icon = item.FindChild("Icon").GetComponent<UISprite>();
			UISprite quality = item.FindChild("quality").GetComponent<UISprite>();
			UILabel name = item.FindChild("name").GetComponent<UILabel>();
			UILabel num = item.FindChild("num").GetComponent<UILabel>();
			Transform hun = item.FindChild("Hun");
			Transform choosenPlus = item.FindChild("nothing");
			// Filled slot: icon from the item config; quality from the config, except equips,
			// whose colour comes from their star count via LuaCalcValue.GetColorByStar.
			if (selectedItems.ContainsKey(i)) {
				icon.gameObject.SetActive(true);
				hun.gameObject.SetActive(false);
				uint templateId = 0;
				uint count = 1;
				uint q = 0;
				ItemBase itemInfo = null;
				switch (nowRefineType) {
				case EItemType.IT_Card:
					templateId = (uint)selectedItems[i];
					itemInfo = ConfigInstance.Instance().GetItem(templateId);
					WrapWarrior wwarrior = HeroData.Instance.GetWarriorById(templateId);
					q = itemInfo.Quality;
					break;
				case EItemType.IT_Skill:
					WrapPBUniqueId puidSkill = (WrapPBUniqueId)selectedItems[i];
					WrapSkill skill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(puidSkill);
					itemInfo = ConfigInstance.Instance().GetItem(skill.skill.template_id);
					q = itemInfo.Quality;
					break;
				case EItemType.IT_CardFragment:
					hun.gameObject.SetActive(true);
					PBUIntPair pair = (PBUIntPair)selectedItems[i];
					itemInfo = ConfigInstance.Instance().GetItem(pair.first);
					q = itemInfo.Quality;
					count = pair.second;
					break;
				case EItemType.IT_Equip:
					WrapPBUniqueId puid = (WrapPBUniqueId)selectedItems[i];
					WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(puid);
					q = LuaCalcValue.GetColorByStar(equip.equip.stars);
					itemInfo = ConfigInstance.Instance().GetItem(equip.equip.template_id);
					break;
				}
				IconDynAtlasManager.Instance.SetSprite(icon, itemInfo.m_AtlasPath, itemInfo.m_SpriteName);
				UIHelper.SetQualitySpriteByQuality(quality, q);
				// Only soul pairs can carry a count above 1; other types keep the default 1 and
				// show no number.
				if (count > 1) {
					num.text = "" + count;
				} else {
					num.text = "";
				}
				LanguageManager.Instance.SetSpriteText(name, Consts.ItemQualityColorStr[(EItemQuality)q] + itemInfo.m_ItemName);
				choosenPlus.gameObject.SetActive(false);
			} else {
				// Empty slot: clears the texts, hides icon and soul mark, resets quality to 0 and
				// shows the nothing marker.
				hun.gameObject.SetActive(false);
				num.text = "";
				name.text = "";
				icon.gameObject.SetActive(false);
				UIHelper.SetQualitySpriteByQuality(quality, 0);
				choosenPlus.gameObject.SetActive(true);
			}
		}
	}

}
