/*
 * Runs a panel in which one warrior card, chosen by WarriorTemplateId, absorbs the experience of
 * another card the player picks. The player pays with one of three pill items, and each pill's
 * share and cost come from config constants. RefreshSpec fills the right-hand list with candidate
 * cards. Picking a candidate runs ShowSwallowedWarrior and ShowItems, which work out the
 * experience needed and offered, build the pill rows once and preview each row's resulting level.
 * Choosing a pill sets nowSelectType and expMaybeWasted; the transfer button then checks the item
 * count, snapshots the stats, may warn, and sends CGWarriorEngulfReq, after which OnEngulfOK
 * animates and ShowResult shows the before and after stats.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// Serves as the panel and as the row source for the candidate list: FetchObj, ReleaseObj and
/// GetCount are public, and Awake hands this panel to TransferSwallowedWarriorProvider.
/// </summary>
public class TransferPanel : IPanelBase {
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before the panel wakes
	/// and after it is destroyed.
	/// </summary>
	static TransferPanel instance;

	/// <summary>
	/// One pill choice: its transmission type, the share of the absorbed card's experience it
	/// passes on (scaled by Consts.PERCENT_BASE), and the consumption id that names its cost.
	/// </summary>
	class TransferPillData {
		public ETransmissionType transferType;
		public uint transferPercentage;
		public uint consumptionId;
	}

	/// <summary>
	/// Selects which of the three left-hand views LeftShowControl makes visible.
	/// </summary>
	enum LeftShow {
		NoWarrior = 0,
		Items = 1,
		Result = 2,
	}

	public static TransferPanel Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// Template id of the receiving card. OnStart looks it up in the warrior bag, so it must name a
	/// card there before the panel starts; otherwise nowWarrior stays null, and ShowNowWarrior
	/// dereferences it.
	/// </summary>
	uint warriorTemplateId;
	public uint WarriorTemplateId {
		get {
			return warriorTemplateId;
		}
		set {
			warriorTemplateId = value;
		}
	}
	/// <summary>
	/// Receiving card as resolved in OnStart, read by ShowNowWarrior, OnClickTransfer and
	/// ShowResult; ShowItems does its own local lookup instead.
	/// </summary>
	WrapWarrior nowWarrior;
	/// <summary>
	/// Card picked to be absorbed; zero, or an id missing from the bag, makes ShowSwallowedWarrior
	/// draw the empty slot.
	/// </summary>
	uint swallowedWarriorTemplateId;

	SpriteLink spriteLink;
	Transform leftNoWarrior;
	Transform leftItems;
	Transform leftResult;
	ScrollList itemList;
	Transform rightNoWarrior;
	Transform rightWarriorList;
	ScrollList warriorList;
	Transform successorWarrior;
	Transform disappearWarrior;
	Transform noSwallowedWarrior;
	/// <summary>
	/// Template ids of the absorbable cards, boxed as objects. FetchObj and GetCount index into it,
	/// and only RefreshSpec rebuilds it, before the grid is reset.
	/// </summary>
	List<object> swallowedWarriors = new List<object> ();
	TransferSwallowedWarriorProvider warriorProvider;
	/// <summary>
	/// Maps an index in the beforeLabel, afterLabel, beforeValue and afterValue arrays to the stat
	/// shown there; labels past index 4 are left untouched.
	/// </summary>
	Dictionary<int,EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps> ();
	/// <summary>
	/// Stats of the receiving card, captured just before a request is sent, shown as the before
	/// column by ShowResult.
	/// </summary>
	Dictionary<EWarriorIntProps, uint> oldDataBak = new Dictionary<EWarriorIntProps,uint> ();
	/// <summary>
	/// Pill data in Common, Better, Best order; the code indexes it with (int)nowSelectType - 1,
	/// which lines up only if those types are valued 1, 2 and 3.
	/// </summary>
	List<TransferPillData> allPillShowData = new List<TransferPillData> ();
	/// <summary>
	/// Pill row objects created once by ShowItems, in allPillShowData order, minus any pill whose
	/// config is missing.
	/// </summary>
	List<GameObject> transferPillItemGOs = new List<GameObject> ();
	int warriorToggleGroup;
	int itemToggleGroup;

	/// <summary>
	/// Starts as Common and is changed only in OnTranferTypeToggle.
	/// </summary>
	ETransmissionType nowSelectType = ETransmissionType.ETransmissionType_Common;
	uint needItemId;
	/// <summary>
	/// Guards the one-time creation of the pill rows in ShowItems.
	/// </summary>
	bool isInited = false;
	/// <summary>
	/// True when the selected pill offers more experience than nowNeedExp; set in
	/// OnTranferTypeToggle, it makes OnClickTransfer show the warning dialog instead of sending at
	/// once.
	/// </summary>
	bool expMaybeWasted = false;

	/// <summary>
	/// Total experience held by the chosen card, computed in ShowItems.
	/// </summary>
	uint swallowedExp;
	/// <summary>
	/// Experience the receiving card can still take, computed in ShowItems; it caps the offered
	/// experience in every preview and in the warning.
	/// </summary>
	uint nowNeedExp;

	void Awake () {
		instance = this;

		pos2Prop [0] = EWarriorIntProps.WarriorIntProps_Attack;
		pos2Prop [1] = EWarriorIntProps.WarriorIntProps_Defence;
		pos2Prop [2] = EWarriorIntProps.WarriorIntProps_Shove;
		pos2Prop [3] = EWarriorIntProps.WarriorIntProps_MaxHp;
		pos2Prop [4] = EWarriorIntProps.WarriorIntProps_Crit;

		// The three pills are added in a fixed order, and each reads its percentage and its
		// consumption id from constants.
		TransferPillData oneData = new TransferPillData ();
		oneData.transferType = ETransmissionType.ETransmissionType_Common;
		oneData.transferPercentage = ConfigInstance.Instance ().SCGetConstantValueById (7001);
		oneData.consumptionId = ConfigInstance.Instance ().SCGetConstantValueById (7005);
		allPillShowData.Add (oneData);

		TransferPillData twoData = new TransferPillData ();
		twoData.transferType = ETransmissionType.ETransmissionType_Better;
		twoData.transferPercentage = ConfigInstance.Instance ().SCGetConstantValueById (7002);
		twoData.consumptionId = ConfigInstance.Instance ().SCGetConstantValueById (7006);
		allPillShowData.Add (twoData);

		TransferPillData threeData = new TransferPillData ();
		threeData.transferType = ETransmissionType.ETransmissionType_Best;
		threeData.transferPercentage = ConfigInstance.Instance ().SCGetConstantValueById (7003);
		threeData.consumptionId = ConfigInstance.Instance ().SCGetConstantValueById (7007);
		allPillShowData.Add (threeData);

		// Each read of UIToggle.NowToggleGroup hands out a new group, so the two lists are not
		// exclusive of each other.
		warriorToggleGroup = UIToggle.NowToggleGroup;
		itemToggleGroup = UIToggle.NowToggleGroup;

		// SpriteLink resolves named children, so every lookup below depends on those names
		// existing in the prefab.
		spriteLink = gameObject.GetComponent<SpriteLink> ();
		leftNoWarrior = spriteLink.GetTransform ("leftNoWarrior");
		leftItems = spriteLink.GetTransform ("leftItems");
		leftResult = spriteLink.GetTransform ("leftResult");
		rightNoWarrior = spriteLink.GetTransform ("rightNoWarrior");
		rightWarriorList = spriteLink.GetTransform ("rightWarriorList");
		successorWarrior = spriteLink.GetTransform ("successorWarrior");
		disappearWarrior = spriteLink.GetTransform ("disappearWarrior");
		noSwallowedWarrior = spriteLink.GetTransform ("noSwallowedWarrior");

		
		// Buttons report clicks by method name to this object, so each functionName string must
		// match a method of this class.
		UIButton closeBtn = spriteLink.GetButton ("closeBtn");
		UIButtonMessage closeBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO (closeBtn.gameObject);
		closeBtnMsg.functionName = "OnClickClose";
		closeBtnMsg.target = gameObject;

		UIButton backBtn = spriteLink.GetButton ("backBtn");
		UIButtonMessage backBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO (backBtn.gameObject);
		backBtnMsg.functionName = "OnCloseBack";
		backBtnMsg.target = gameObject;

		UIButton transferBtn = spriteLink.GetButton ("transferBtn");
		UIButtonMessage transferBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO (transferBtn.gameObject);
		transferBtnMsg.functionName = "OnClickTransfer";
		transferBtnMsg.target = gameObject;

		// Each label gets its text from a string id equal to the stat enum's name, e.g. index 0
		// uses WarriorIntProps_Attack.
		UILabel[] beforeLabels = spriteLink.GetLableArr ("beforeLabel");
		for (int i = 0; i < beforeLabels.Length; ++i) {
			if (pos2Prop.ContainsKey (i)) {
				EWarriorIntProps prop;
				pos2Prop.TryGetValue (i, out prop);
				LanguageManager.Instance.SetSpriteTextWithStringId (beforeLabels [i], string.Empty + prop);
			}
		}
		UILabel[] afterLabels = spriteLink.GetLableArr ("afterLabel");
		for (int i = 0; i < afterLabels.Length; ++i) {
			if (pos2Prop.ContainsKey (i)) {
				EWarriorIntProps prop;
				pos2Prop.TryGetValue (i, out prop);
				LanguageManager.Instance.SetSpriteTextWithStringId (afterLabels [i], string.Empty + prop);
			}
		}

		// The candidate grid pulls its rows through the provider built on this panel.
		warriorList = spriteLink.GetScroll ("warriorList");
		warriorProvider = new TransferSwallowedWarriorProvider (this);
		warriorList.gridDyn.SetContentProvider (warriorProvider);

		itemList = spriteLink.GetScroll ("itemList");

	}

	/// <summary>
	/// Resolves the receiving card, shows the no-selection left view and builds the candidate list.
	/// </summary>
	override protected void OnStart () {
		base.OnStart ();

		var bag = HeroData.Instance.GetBagByType (EBagType.BagType_WarriorCards);
		if (bag.warriorCards.ContainsKey (warriorTemplateId)) {
			nowWarrior = bag.warriorCards [warriorTemplateId];
		}

		LeftShowControl (LeftShow.NoWarrior);
		RefreshSpec ();
	}

	/// <summary>
	/// Clears the static handle; Instance returns null from here on.
	/// </summary>
	protected override void OnDestroyCallBack ()
	{
		base.OnDestroyCallBack ();
		instance = null;
	}

	/// <summary>
	/// Refreshes only the owned pill counts; the candidate list is rebuilt through RefreshSpec.
	/// </summary>
	public override void Refresh ()
	{
		base.Refresh ();

		RefreshItemNum ();
	}

	/// <summary>
	/// Rebuilds the candidate list and redraws both card slots.
	/// </summary>
	public override void RefreshSpec ()
	{
		base.RefreshSpec ();

		List<object> allWarrior = HeroData.Instance.GetItemsListByBagType ((uint)EBagType.BagType_WarriorCards);
		swallowedWarriors.Clear ();
		// A card is skipped if its disposition is Fight or Element, if it is below level 2, or if
		// it is the receiving card itself; a level-1 card therefore never appears.
		for (int i = 0; i < allWarrior.Count; ++i) {
			WrapWarrior ww = HeroData.Instance.GetWarriorById ((uint)allWarrior [i]);
			if (ww.disposition == EWhereWarriorGo.EWWG_Fight) {
				continue;
			}
			if (ww.disposition == EWhereWarriorGo.EWWG_Element) {
				continue;
			}
			if (ww.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level) < 2) {
				continue;
			}
			if (ww.warrior.templateId == warriorTemplateId) {
				continue;
			}
			swallowedWarriors.Add (ww.warrior.templateId);
		}
		// Sorted before the grid is reset, because FetchObj reads the list by index.
		swallowedWarriors.Sort (Sorter.SortWarriorList);
		ShowNowWarrior ();
		ShowSwallowedWarrior ();

		// With no candidates, the empty-list view is shown and the method returns before the grid
		// reset.
		if (swallowedWarriors.Count == 0) {
			rightWarriorList.gameObject.SetActive (false);
			rightNoWarrior.gameObject.SetActive (true);
			return;
		} else {
			rightNoWarrior.gameObject.SetActive (false);
			rightWarriorList.gameObject.SetActive (true);
		}

		// Resetting the provider and repositioning makes the grid re-read GetCount and FetchObj
		// for the new list, and the panel position is reset.
		warriorList.gridDyn.ResetContentProvider ();

		warriorList.gridDyn.Reposition (true);
		warriorList.panel.ResetPosition ();
	}

	/// <summary>
	/// Resolves the selected pill's cost item, then sends the request, warns about wasted
	/// experience, or offers the store.
	/// </summary>
	void OnClickTransfer (GameObject go) {
		uint consumptionId = 0;
		ConsumptionTemplate ct = null;
		ItemBase item = null;
		PBUIntPair consumption = null;
		// The three branches differ only in the constant they read; each returns without notice if
		// the consumption or its item is not configured.
		if (nowSelectType == ETransmissionType.ETransmissionType_Common) {
			consumptionId = ConfigInstance.Instance ().SCGetConstantValueById (7005);
			ct = ConfigInstance.Instance ().GetConsumption (consumptionId);
			if (ct == null) {
				return;
			}
			consumption = ct.GetFirstConsumptionItem ();
			item = ConfigInstance.Instance ().GetItem (consumption.first);
			if (item == null) {
				return;
			}
		} else if (nowSelectType == ETransmissionType.ETransmissionType_Better) {
			consumptionId = ConfigInstance.Instance ().SCGetConstantValueById (7006);
			ct = ConfigInstance.Instance ().GetConsumption (consumptionId);
			if (ct == null) {
				return;
			}
			consumption = ct.GetFirstConsumptionItem ();
			item = ConfigInstance.Instance ().GetItem (consumption.first);
			if (item == null) {
				return;
			}
		} else if (nowSelectType == ETransmissionType.ETransmissionType_Best) {
			consumptionId = ConfigInstance.Instance ().SCGetConstantValueById (7007);
			ct = ConfigInstance.Instance ().GetConsumption (consumptionId);
			if (ct == null) {
				return;
			}
			consumption = ct.GetFirstConsumptionItem ();
			item = ConfigInstance.Instance ().GetItem (consumption.first);
			if (item == null) {
				return;
			}
		} else {
			Debug.LogError ("Wrong selection!!!");
			return;
		}
		// Stored for the store dialog callback, which opens the store on this item.
		needItemId = consumption.first;

		var itemBag = HeroData.Instance.GetBagByType (EBagType.BagType_TemplateItems);
		uint itemNum = itemBag.GetTemplateItemNum (needItemId);
		// consumption.second is the required count; e.g. needing 2 pills while holding 1 opens a
		// dialog whose right button leads to the store.
		if (itemNum < consumption.second) {
			GameSceneController.Instance.ShowModalDialog (GameSceneController.ANCHOR_LAYER.GS_UI_MODULE
			                                              , true
			                                              , LanguageManager.Instance.GetTextByIdWithArgs ("transfer.notEnoughItem", item.m_ItemName)
			                                              , LanguageManager.Instance.GetTextById ("static.cancel")
			                                              , LanguageManager.Instance.GetTextById ("static.sure")
			                                              , OnClickNotEnoughItemModalBtn
			                                              , string.Empty);
			return;
		}

		// The snapshot is taken before sending so that ShowResult can show the pre-transfer stats;
		// it is retaken on every click.
		foreach (EWarriorIntProps prop in pos2Prop.Values) {
			oldDataBak [prop] = nowWarrior.warrior.GetIntProp (prop);
		}

		if (expMaybeWasted) {
			ItemBase oldItem = ConfigInstance.Instance ().GetItem (warriorTemplateId);
			ItemBase toBeSwallowedItem = ConfigInstance.Instance ().GetItem (swallowedWarriorTemplateId);
			if (oldItem == null || toBeSwallowedItem == null) {
				return;
			}
			// Offered experience is swallowedExp times the percentage over PERCENT_BASE, capped at
			// nowNeedExp; e.g. a percentage of half PERCENT_BASE turns 1000 into 500 before the
			// cap.
			uint tobeEngulfedExperience = (uint)(swallowedExp * ((float)allPillShowData [(int)nowSelectType - 1].transferPercentage / Consts.PERCENT_BASE));
			if (tobeEngulfedExperience > nowNeedExp) {
				tobeEngulfedExperience = nowNeedExp;
			}
			uint lvl = nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level);
			// Predicts the level named in the warning by spending the capped experience level by
			// level; e.g. level 3 holding 200 exp, with costs of 100 and then 150, ends at level
			// 4. There is no hero-level check here; only the cap above limits the result.
			while (tobeEngulfedExperience > 0) {
				uint realSwallowedExp = ((WarriorLevelConfig)ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel (lvl, (EItemQuality)oldItem.Quality);
				if (realSwallowedExp > tobeEngulfedExperience) {
					break;
				} else {
					tobeEngulfedExperience -= realSwallowedExp;
					lvl++;
				}
			}
			// The warning names both cards and the predicted level; its right button sends the
			// request through OnClickBtn.
			GameSceneController.Instance.ShowModalDialog (GameSceneController.ANCHOR_LAYER.GS_UI_MODULE
			                                              , true
			                                              , LanguageManager.Instance.GetTextByIdWithArgs ("transfer.expwasted", toBeSwallowedItem.m_ItemName, oldItem.m_ItemName, lvl)
			                                              , LanguageManager.Instance.GetTextById ("static.cancel")
			                                              , LanguageManager.Instance.GetTextById ("static.ok")
			                                              , OnClickBtn
			                                              , string.Empty);
		} else {
			SendCGWarriorEngulfReq ();
		}
	}

	/// <summary>
	/// Closes the dialog first, then sends only when the right button was pressed.
	/// </summary>
	void OnClickBtn (GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx) {
		GameSceneController.Instance.CloseModalDialog (anchorLayer);
		if (idx == ENModalButtonIndex.RIGHT) {
			SendCGWarriorEngulfReq ();
		}
	}

	/// <summary>
	/// The right button opens the store on its first tab, with NeedItemId set to the missing pill,
	/// and the component is cast to StorePanel; the dialog closes either way.
	/// </summary>
	void OnClickNotEnoughItemModalBtn (GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx) {
		if (btnIdx == ENModalButtonIndex.RIGHT) {
			GameObject panelGO = GameSceneController.Instance.ShowGO (GameSceneController.CAMERA_LAYER.GS_CMAP
			                                                          , GameSceneController.ANCHOR_LAYER.GS_UI_MAIN
			                                                          , Consts.GamePrefabPath + Consts.GM_022ShangCheng);
			ITogglePanelBase panelScript = panelGO.GetComponent<ITogglePanelBase> ();
			panelScript.StartPanelIndex = 0;
			((StorePanel)panelScript).NeedItemId = needItemId;
		}
		GameSceneController.Instance.CloseModalDialog (anchorLayer);
	}

	/// <summary>
	/// Same outcome as OnClickBtn, but the request is sent before the dialog closes.
	/// </summary>
	void OnClickWasteExpModalBtn (GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx) {
		if (btnIdx == ENModalButtonIndex.RIGHT) {
			SendCGWarriorEngulfReq ();
		}
		GameSceneController.Instance.CloseModalDialog (anchorLayer);
	}

	/// <summary>
	/// Exactly one of the three left views ends up active; any other value changes nothing.
	/// </summary>
	void LeftShowControl (LeftShow ls) {
		if (ls == LeftShow.NoWarrior) {
			leftItems.gameObject.SetActive (false);
			leftNoWarrior.gameObject.SetActive (true);
			leftResult.gameObject.SetActive (false);
		} else if (ls == LeftShow.Items) {
			leftItems.gameObject.SetActive (true);
			leftNoWarrior.gameObject.SetActive (false);
			leftResult.gameObject.SetActive (false);
		} else if (ls == LeftShow.Result) {
			leftItems.gameObject.SetActive (false);
			leftNoWarrior.gameObject.SetActive (false);
			leftResult.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Runs on each candidate pick: computes nowNeedExp and swallowedExp, builds the pill rows on
	/// first use, previews each pill's result and preselects a pill.
	/// </summary>
	void ShowItems () {
		LeftShowControl (LeftShow.Items);

		// This local lookup hides the field of the same name for the rest of the method.
		WrapWarrior nowWarrior = HeroData.Instance.GetWarriorById (warriorTemplateId);
		if (nowWarrior == null) {
			return;
		}
		uint nowLevel = nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level);
		uint nowExp = nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Exp);
		ItemBase nowItem = ConfigInstance.Instance ().GetItem (warriorTemplateId);

		uint heroLevel = HeroData.Instance.GetHeroIntProp (EWarriorIntProps.WarriorIntProps_Level);
		uint heroExp = HeroData.Instance.GetHeroIntProp (EWarriorIntProps.WarriorIntProps_Exp);
		uint needExp = 0;
		// Sums the level-up costs from the card's level up to the hero's level, less the exp
		// already earned, then adds the hero's own exp; e.g. level 3 with 40 exp, hero level 5,
		// and costs of 100 and 150 give 60 + 150 = 210, plus the hero's exp.
		for (int i = (int)nowLevel; i < heroLevel; ++i) {
			uint levelTotalExp = ((WarriorLevelConfig)ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel ((uint)i, (EItemQuality)nowItem.Quality);
			if (i == nowLevel) {
				needExp += (levelTotalExp - nowExp);
			} else {
				needExp += levelTotalExp;
			}
		}
		needExp += heroExp;
		nowNeedExp = needExp;

		WrapWarrior swallowedWarrior = null;
		var warriorBag = HeroData.Instance.GetBagByType (EBagType.BagType_WarriorCards);
		// A missing card logs an error and stops before swallowedExp is updated, though nowNeedExp
		// is already set.
		if (warriorBag.warriorCards.ContainsKey (swallowedWarriorTemplateId)) {
			swallowedWarrior = warriorBag.warriorCards [swallowedWarriorTemplateId];
		} else {
			Debug.LogError ("Tobe swallowed warrior not found!");
			return;
		}
		uint totalContribution = swallowedWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Exp);
		uint swallowedLevel = swallowedWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level);
		ItemBase swallowedItem = ConfigInstance.Instance ().GetItem (swallowedWarrior.warrior.templateId);
		// The chosen card's total worth is its current exp plus each level-up cost from level 1 up
		// to its level; e.g. level 3 with 20 exp and costs of 50 and 80 gives 150.
		for (int i = 1; i < swallowedLevel; ++i) {
			uint levelTotalExp = ((WarriorLevelConfig)ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel ((uint)i, (EItemQuality)swallowedItem.Quality);
			totalContribution += levelTotalExp;
		}
		swallowedExp = totalContribution;

		// Without the row prefab nothing more is drawn, but nowNeedExp and swallowedExp have
		// already been set.
		GameObject itemPrefab = ResourceLoader.GetPrefab (Consts.GamePrefabPath + Consts.GM_036ChuanGong_Res_Item);
		if (itemPrefab == null) {
			return;
		}

		// Rows are made once per panel; a pill with a missing consumption, cost entry or item
		// config gets no row.
		if (!isInited) {
			isInited = true;
			for (int i = 0; i < allPillShowData.Count; ++i) {
				ConsumptionTemplate ct = ConfigInstance.Instance ().GetConsumption (allPillShowData [i].consumptionId);
				if (ct == null) {
					continue;
				}
				PBUIntPair consump = ct.GetFirstConsumptionItem ();
				if (consump == null) {
					continue;
				}
				uint itemId = consump.first;
				ItemBase itme = ConfigInstance.Instance ().GetItem (itemId);
				if (itme == null) {
					continue;
				}
				GameObject goShow = Instantiate (itemPrefab) as GameObject;
				SpriteLink goShowSL = goShow.GetComponent<SpriteLink> ();

				UILabel name = goShowSL.GetSpriteText ("name");
				LanguageManager.Instance.SetSpriteText (name, itme.m_ItemName);

				UILabel desc = goShowSL.GetSpriteText ("desc");
				LanguageManager.Instance.SetSpriteText (desc, itme.effect);

				UILabel own = goShowSL.GetSpriteText ("own");
				LanguageManager.Instance.SetSpriteTextWithStringId (own, "own", HeroData.Instance.GetItem (itemId));

				UISprite icon = goShowSL.GetPackedSprite ("icon");
				IconDynAtlasManager.Instance.SetSprite (icon, itme.m_AtlasPath, itme.m_SpriteName);

				UISprite quality = goShowSL.GetPackedSprite ("quality");
				UIHelper.SetQualitySpriteByQuality (quality, itme.Quality);

				// Each row's toggle joins the pill group and carries its transmission type, which
				// OnTranferTypeToggle reads back from UIToggle.current.
				UIToggle btn = goShowSL.GetCheckBox ("btn");
				btn.group = itemToggleGroup;
				btn.data = allPillShowData [i].transferType;
				EventDelegate.Set (btn.onChange, OnTranferTypeToggle);

				UIHelper.AddGO2ExistPanel (itemList.gridDyn.gameObject, goShow);
				transferPillItemGOs.Add (goShow);
			}
			// Fills in the owned counts now that the rows exist.
			RefreshItemNum ();
		}

		// For each row, the offered exp is capped at needExp, then levels are gained until the exp
		// runs short or the hero's level is reached.
		for (int i = 0; i < transferPillItemGOs.Count; ++i) {
			GameObject go = transferPillItemGOs [i];
			SpriteLink sl = go.GetComponent<SpriteLink> ();
			// Uses the pill at the same index, so this relies on every pill having a row.
			uint tobeEngulfedExperience = (uint)(totalContribution * ((float)allPillShowData [i].transferPercentage / Consts.PERCENT_BASE));
			if (tobeEngulfedExperience > needExp) {
				tobeEngulfedExperience = needExp;
			}

			UILabel contribution = sl.GetSpriteText ("exp");
			LanguageManager.Instance.SetSpriteTextWithStringId (contribution, "transfer.item.warriorContribution", tobeEngulfedExperience);

			uint mayLevel = nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level);
			UILabel origLevel = sl.GetSpriteText ("origLevel");
			LanguageManager.Instance.SetSpriteTextWithStringId (origLevel, "transfer.successor.origLevel", mayLevel);

			uint maxAllowedLevel = HeroData.Instance.HeroLevel;
			ItemBase nowWarriorItem = ConfigInstance.Instance ().GetItem (nowWarrior.warrior.templateId);
			if (nowWarriorItem == null) {
				// Returning here leaves the later rows and the preselection undone.
				return;
			}
			while (tobeEngulfedExperience > 0) {
				// The hero's level caps the preview; e.g. a card already at the hero's level shows
				// a dest level equal to origLevel.
				if (mayLevel >= maxAllowedLevel) {
					break;
				}
				uint realNeedExp = ((WarriorLevelConfig)ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel (mayLevel, (EItemQuality)nowWarriorItem.Quality);
				if (realNeedExp > tobeEngulfedExperience) {
					break;
				} else {
					tobeEngulfedExperience -= realNeedExp;
					mayLevel++;
				}
			}
			
			UILabel destLevel = sl.GetSpriteText ("destLevel");
			destLevel.text = string.Empty + mayLevel;
		}

		// Scans from the last pill back and picks the first one the player can afford; if none can
		// be afforded, the first row is chosen.
		int selectWhich = 0;
		for (int i = allPillShowData.Count - 1; i >= 0; i--) {
			ConsumptionTemplate ct = ConfigInstance.Instance ().GetConsumption (allPillShowData [i].consumptionId);
			if (ct == null) {
				continue;
			}
			PBUIntPair consump = ct.GetFirstConsumptionItem ();
			if (consump == null) {
				continue;
			}
			uint itemId = consump.first;
			ItemBase itme = ConfigInstance.Instance ().GetItem (itemId);
			if (itme == null) {
				continue;
			}
			uint itemInBag = HeroData.Instance.GetItem (itemId);
			if (itemInBag >= consump.second) {
				selectWhich = i;
				break;
			}
		}

		itemList.gridDyn.Reposition (true);
		if (transferPillItemGOs.Count > 0) {
			SpriteLink sl = transferPillItemGOs [selectWhich].GetComponent<SpriteLink> ();
			UIToggle btn = sl.GetCheckBox ("btn"); 
			// Turning this toggle on reaches OnTranferTypeToggle through its onChange handler.
			btn.value = true;
			// Scrolls to the chosen row's fraction of the list; e.g. row 2 of 3 gives about 0.67.
			itemList.panel.SetDragAmount (0.0f, (float)selectWhich / (float)allPillShowData.Count, false);
		}
	}

	/// <summary>
	/// Updates each row's owned count from the hero's items; before any rows exist it changes
	/// nothing.
	/// </summary>
	void RefreshItemNum () {
		for (int i = 0; i < allPillShowData.Count; ++i) {
			ConsumptionTemplate ct = ConfigInstance.Instance ().GetConsumption (allPillShowData [i].consumptionId);
			if (ct == null) {
				continue;
			}
			PBUIntPair consump = ct.GetFirstConsumptionItem ();
			if (consump == null) {
				continue;
			}
			uint itemId = consump.first;
			ItemBase itme = ConfigInstance.Instance ().GetItem (itemId);
			if (itme == null) {
				continue;
			}

			if (i < transferPillItemGOs.Count) {
				GameObject go = transferPillItemGOs [i];
				SpriteLink sl = go.GetComponent<SpriteLink> ();
				UILabel own = sl.GetSpriteText ("own");
				LanguageManager.Instance.SetSpriteTextWithStringId (own, "own", HeroData.Instance.GetItem (itemId));
			}
		}
	}

	/// <summary>
	/// Only a toggle turning on counts; the one turning off in the same group is ignored. E.g. 300
	/// offered against a nowNeedExp of 210 marks the exp as possibly wasted.
	/// </summary>
	void OnTranferTypeToggle (object obj) {
		bool chk = (bool)obj;
		if (chk) {
			nowSelectType = (ETransmissionType)UIToggle.current.data;
			uint tobeEngulfedExperience = (uint)(swallowedExp * ((float)allPillShowData [(int)nowSelectType - 1].transferPercentage / Consts.PERCENT_BASE));
			expMaybeWasted = tobeEngulfedExperience > nowNeedExp;
		}
	}

	/// <summary>
	/// Draws the receiving card's slot from its template item; nowWarrior must already be set.
	/// </summary>
	void ShowNowWarrior () {
		Transform dizi = successorWarrior.FindChild ("DiZi");
		UISprite quality = successorWarrior.FindChild ("BG/QualityBG").GetComponent<UISprite> ();

		ItemBase nowWarriorItem = ConfigInstance.Instance ().GetItem (nowWarrior.warrior.templateId);
		uint qty = nowWarriorItem.Quality;

		UILabel name = dizi.FindChild ("Name").GetComponent<UILabel> ();
		LanguageManager.Instance.SetSpriteText (name, nowWarriorItem.m_ItemName);
		name = dizi.FindChild ("LV/Level").GetComponent<UILabel> ();
		LanguageManager.Instance.SetSpriteTextWithStringId (name, "lvAppend", nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level));

		UISprite icon = dizi.FindChild ("Icon/Icon").GetComponent<UISprite> ();
		IconDynAtlasManager.Instance.SetSprite (icon, nowWarriorItem.m_AtlasPath, nowWarriorItem.m_SpriteName);
		icon = dizi.FindChild ("Icon/Quality").GetComponent<UISprite> ();
		UIHelper.SetQualitySpriteByQuality (icon, qty);

		UIHelper.SetQualityBGByQuality (quality, qty);

		icon = dizi.FindChild ("JiaYi").GetComponent<UISprite> ();
		UIHelper.SetJiaYiBingDingByQuality (icon, qty);
	}

	/// <summary>
	/// Draws the chosen card's slot, or an empty slot with a quality-1 background when no card is
	/// chosen.
	/// </summary>
	void ShowSwallowedWarrior () {
		Transform dizi = disappearWarrior.FindChild ("DiZi");
		Transform bg = disappearWarrior.FindChild ("BG");
		UISprite quality = bg.FindChild ("QualityBG").GetComponent<UISprite> ();

		WrapWarrior swallowedWarrior = null;
		var warrior = HeroData.Instance.GetBagByType (EBagType.BagType_WarriorCards);
		if (warrior.warriorCards.ContainsKey (swallowedWarriorTemplateId)) {
			// A chosen card that is now at level 1 or below is dropped, and
			// swallowedWarriorTemplateId is reset to 0.
			if (warrior.warriorCards [swallowedWarriorTemplateId].warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level) > 1) {
				swallowedWarrior = warrior.warriorCards [swallowedWarriorTemplateId];
			} else {
				swallowedWarriorTemplateId = 0;
				UIHelper.SetQualityBGByQuality (quality, 1);
				dizi.gameObject.SetActive (false);
				noSwallowedWarrior.gameObject.SetActive (true);
				return;
			}
		} else {
			UIHelper.SetQualityBGByQuality (quality, 1);
			dizi.gameObject.SetActive (false);
			noSwallowedWarrior.gameObject.SetActive (true);
			return;
		}
		dizi.gameObject.SetActive (true);
		noSwallowedWarrior.gameObject.SetActive (false);
		ItemBase item = ConfigInstance.Instance ().GetItem (swallowedWarrior.warrior.templateId);
		uint qty = item.Quality;

		UILabel name = dizi.FindChild ("Name").GetComponent<UILabel> ();
		LanguageManager.Instance.SetSpriteText (name, item.m_ItemName);
		name = dizi.FindChild ("LV/Level").GetComponent<UILabel> ();
		LanguageManager.Instance.SetSpriteTextWithStringId (name, "lvAppend", swallowedWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level));

		UISprite icon = dizi.FindChild ("Icon/Icon").GetComponent<UISprite> ();
		IconDynAtlasManager.Instance.SetSprite (icon, item.m_AtlasPath, item.m_SpriteName);
		icon = dizi.FindChild ("Icon/Quality").GetComponent<UISprite> ();
		UIHelper.SetQualitySpriteByQuality (icon, qty);

		UIHelper.SetQualityBGByQuality (quality, qty);

		icon = dizi.FindChild ("JiaYi").GetComponent<UISprite> ();
		UIHelper.SetJiaYiBingDingByQuality (icon, qty);
	}

	/// <summary>
	/// Rebuilds the list first, then shows the before values from oldDataBak and the after values
	/// read from the card as it is now.
	/// </summary>
	void ShowResult () {
		RefreshSpec ();

		LeftShowControl (LeftShow.Result);
		UILabel[] beforeValues = spriteLink.GetLableArr ("beforeValue");
		for (int i = 0; i < beforeValues.Length; ++i) {
			if (pos2Prop.ContainsKey (i)) {
				EWarriorIntProps prop;
				pos2Prop.TryGetValue (i, out prop);
				uint oldValue = 0;
				// A stat missing from the snapshot shows as 0.
				oldDataBak.TryGetValue (prop, out oldValue);
				beforeValues [i].text = string.Empty + oldValue;
			}
		}
		UILabel[] afterValues = spriteLink.GetLableArr ("afterValue");
		for (int i = 0; i < afterValues.Length; ++i) {
			if (pos2Prop.ContainsKey (i)) {
				EWarriorIntProps prop;
				pos2Prop.TryGetValue (i, out prop);
				uint newValue = nowWarrior.warrior.GetIntProp (prop);
				afterValues [i].text = string.Empty + newValue;
			}
		}

		ItemBase item = ConfigInstance.Instance ().GetItem (nowWarrior.warrior.templateId);
		if (item == null) {
			return;
		}
		uint nowLevel = nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level);
		LanguageManager.Instance.SetSpriteTextWithStringId (spriteLink.GetSpriteText ("newLevel"), "lvAppend", nowLevel);
		UISlider slider = spriteLink.GetSlider ("nowExp");
		uint maxLevel = ((WarriorLevelConfig)ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetMaxLevel ();
		UILabel text = spriteLink.GetSpriteText ("nowExp");
		// At max level the bar is full with no text. Otherwise it shows exp over this level's
		// cost, e.g. 30/120 gives 0.25, and a zero cost shows a full bar.
		if (nowLevel >= maxLevel) {
			slider.value = 1.0f;
			text.text = string.Empty;
		} else {
			uint nowExp = nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Exp);
			uint totalExpInLevel = ((WarriorLevelConfig)ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel (nowWarrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level), (EItemQuality)item.Quality);
			float progress = totalExpInLevel == 0 ? 1.0f : (float)nowExp / (float)totalExpInLevel;
			slider.value = progress;
			text.text = string.Format ("{0}/{1}", nowExp, totalExpInLevel);
		}
	}

	/// <summary>
	/// Builds one pooled candidate row for the grid; an index past the end of the list returns
	/// null.
	/// </summary>
	public GameObject FetchObj (int index) { 
		if (swallowedWarriors.Count <= index) {
			return null;
		}
		GameObject selectSw = PoolManager.Instance ().FetchObj (Consts.GamePrefabPath + Consts.GM_036ChuanGong_Res_Warrior);
		WrapWarrior warrior = HeroData.Instance.GetWarriorById ((uint)swallowedWarriors [index]);
		ItemBase item = ConfigInstance.Instance ().GetItem (warrior.warrior.templateId);
		uint qty = item.Quality;

		SpriteLink sl = selectSw.GetComponent<SpriteLink> ();

		UILabel name = sl.GetSpriteText ("name");
		LanguageManager.Instance.SetSpriteText (name, item.m_ItemName);
		UILabel level = sl.GetSpriteText ("level");
		LanguageManager.Instance.SetSpriteTextWithStringId (level, "lvAppend", warrior.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level));

		UISprite icon = sl.GetPackedSprite ("icon").GetComponent<UISprite> ();
		IconDynAtlasManager.Instance.SetSprite (icon, item.m_AtlasPath, item.m_SpriteName);
		icon = sl.GetPackedSprite ("quality").GetComponent<UISprite> ();
		UIHelper.SetQualitySpriteByQuality (icon, qty);
		icon = sl.GetPackedSprite ("jiayi").GetComponent<UISprite> ();
		UIHelper.SetJiaYiBingDingByQuality (icon, qty);

		// A pooled row may carry an old state, so the toggle is unchecked while outside any group,
		// then rejoins the warrior group with this card's id as its data.
		UIToggle check = sl.GetCheckBox ("select");
		check.group = 0;
		check.value = false;
		check.group = warriorToggleGroup;
		check.data = warrior.warrior.templateId;
		EventDelegate.Set (check.onChange, OnSelectChange);

		return selectSw;
	}

	public void InitObj (int index) {
	}
	
	/// <summary>
	/// Returns the row to the pool it was fetched from.
	/// </summary>
	public void ReleaseObj (GameObject go) {
		PoolManager.Instance ().ReleaseObj (go);
	}

	public int GetCount () {
		return swallowedWarriors.Count;
	}

	/// <summary>
	/// Only the newly checked toggle acts: its data is the card id, and the chosen slot and the
	/// pill previews are redrawn.
	/// </summary>
	void OnSelectChange (object obj) {
		bool chk = (bool)obj;
		if (chk) {
			swallowedWarriorTemplateId = (uint)UIToggle.current.data;
			ShowSwallowedWarrior ();
			ShowItems ();
		}
	}

	/// <summary>
	/// Public entry point for the transfer result; without the animation prefab, the result view
	/// shows at once.
	/// </summary>
	public void OnEngulfOK () {
		GameObject prefab = ResourceLoader.GetPrefab (Consts.GamePrefabPath + Consts.GM_036ChuanGong_Ani);
		if (prefab == null) {
			ShowResult ();
			return;
		}
		// The animation object carries HideDestroyGameObject, whose hide callback ends the icon
		// bounce and shows the result.
		GameObject aniGO = UIHelper.AddChild (successorWarrior.gameObject, prefab);
		aniGO.transform.localPosition = new Vector3 (125, 0.0f, 0.0f);

		HideDestroyGameObject hdgo = aniGO.GetComponent<HideDestroyGameObject> ();
		hdgo.SetHideDelegate (OnIconAnimEnd);
		Transform icon = successorWarrior.FindChild ("DiZi/Icon");
		// Adds a 0.4 s ping-pong bounce of 20 units upward that runs until OnIconAnimEnd removes
		// it.
		TweenPosition tp = icon.gameObject.AddComponent <TweenPosition>();
		tp.duration = 0.4f;
		tp.method = UITweener.Method.EaseIn;
		tp.style = UITweener.Style.PingPong;
		tp.from = icon.localPosition;
		tp.to = icon.localPosition + new Vector3 (0.0f, 20.0f, 0.0f);
	}

	/// <summary>
	/// Removes the bounce and puts the icon back at the local origin, not at the tween's start
	/// point.
	/// </summary>
	void OnIconAnimEnd () {
		Transform icon = successorWarrior.FindChild ("DiZi/Icon");
		TweenPosition tp = icon.gameObject.GetComponent <TweenPosition>();
		Destroy (tp);
		icon.localPosition = Vector3.zero;
		ShowResult ();
	}

	/// <summary>
	/// Sends the receiving card id, the chosen card id and the pill type as a number.
	/// </summary>
	void SendCGWarriorEngulfReq () {
		CGWarriorEngulfReq req = new CGWarriorEngulfReq ();
		req.template_id = warriorTemplateId;
		req.src_warrior = swallowedWarriorTemplateId;
		req.transmission_type = (uint)nowSelectType;
		GSNetManager.Instance.SendData ("protocol.CGWarriorEngulfReq", req, false);
	}
	
	/// <summary>
	/// The close and back buttons make the same DestroyGO call.
	/// </summary>
	void OnClickClose (GameObject go) {
		GameSceneController.Instance.DestroyGO (0, 8);
	}

	void OnCloseBack (GameObject go) {
		GameSceneController.Instance.DestroyGO (0, 8);
	}
}
