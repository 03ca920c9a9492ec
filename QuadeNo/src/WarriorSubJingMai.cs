/*
 * Drives the acupoint (meridian) sub-view of the warrior detail screen for whichever warrior
 * WarriorDetailPanel.Instance.NowWarrior holds. RefreshSpec rebuilds the slot list and the
 * selected slot's details, and Refresh updates the reset-cost and item-count labels. Clicks reach
 * private handlers by name through UIButtonMessage. Those handlers send change and save requests
 * for nowSelectIndex, and OnRecvChangeAcupointAck stores the returned pending id on that slot. An
 * effect chain then runs: RefreshContentAndShowAnim spawns a prefab, its hide callback adds a
 * scale tween, and the tween calls RefreshSpec by name when it finishes.
 */
using data;
using protocol;
using UnityEngine;
public class WarriorSubJingMai : IPanelBase {
	/// <summary>
	/// Assigned first thing in Awake and cleared in OnDestroyCallBack, so outside callers see null
	/// once the view is destroyed.
	/// </summary>
	private static WarriorSubJingMai instance;

	private SpriteLink spriteLink;

	/// <summary>
	/// Serves both as the key into the warrior's acupoints dictionary and as the index into the
	/// "acupoints" transform array. RefreshSpec sets it back to 0 whenever the warrior's template
	/// id changes.
	/// </summary>
	private uint nowSelectIndex;

	/// <summary>
	/// Read in Awake from the constant table under id 3102, and looked up again in Refresh to build
	/// the cost string.
	/// </summary>
	private uint resetConsumptionId;

	/// <summary>
	/// The first item of the reset consumption. Its first field is the item template id that
	/// Refresh counts in the bag.
	/// </summary>
	private PBUIntPair resetItemConsumption;

	private GameObject selectOneAcupointAnim;

	/// <summary>
	/// Remembers which warrior was last drawn, so a switch to another warrior can be detected and
	/// the selection reset.
	/// </summary>
	private uint oldWarriorTemplateID;

	/// <summary>
	/// Sprite names for qualities 1 to 5, mapped in GetSpriteNameByQuality.
	/// </summary>
	private string WHITE = "013JinMai00";
	private string GREEN = "013JinMai01";
	private string BLUE = "013JinMai04";
	private string PURPLE = "013JinMai02";
	private string GOLDEN = "013JinMai03";

	public static WarriorSubJingMai Instance {
		get {
			return instance;
		}
	}

	public uint NowSelectAcupointIndex {
		get {
			return this.nowSelectIndex;
		}
	}

	/// <summary>
	/// instance is set before any early return. If the consumption or its first item is missing,
	/// spriteLink is never assigned, and Refresh then skips its whole body.
	/// </summary>
	private void Awake() {
		WarriorSubJingMai.instance = this;
		this.resetConsumptionId = ConfigInstance.Instance().SCGetConstantValueById(3102u);
		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(this.resetConsumptionId);
		if (consumption == null) {
			return;
		}
		this.resetItemConsumption = consumption.GetFirstConsumptionItem();
		if (this.resetItemConsumption == null) {
			Debug.LogError("Reset acupoint need item not found!");
			return;
		}
		this.spriteLink = base.gameObject.GetComponent<SpriteLink>();
		this.selectOneAcupointAnim = this.spriteLink.GetTransform("nowSelection").gameObject;
		this.Refresh();
	}

	protected override void OnDestroyCallBack() {
		base.OnDestroyCallBack();
		WarriorSubJingMai.instance = null;
	}

	/// <summary>
	/// Only does anything once Awake has assigned spriteLink. Because spriteLink is assigned after
	/// the resetItemConsumption null check, resetItemConsumption is non-null here too.
	/// </summary>
	public override void Refresh() {
		base.Refresh();
		if (this.spriteLink != null) {
			uint constValue = ConfigInstance.Instance().SCGetConstantValueById(3103u);
			// This daily counter is compared with constant 3103. For example, with a limit of 3
			// and 1 used, the else branch shows 2; with 3 used, the consumption string is shown
			// instead.
			uint usedFreeTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal((ERoleDailyVars)145);
			if (usedFreeTimes >= constValue) {
				ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(this.resetConsumptionId);
				if (consumption == null) {
					return;
				}
				LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("cost"), "meridians.changeDesc", new object[]{
					consumption.GetConsumptionString(",")
				});
			} else {
				LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("cost"), "acupoint.freeTimes", new object[]{
					constValue - usedFreeTimes
				});
			}
			// If the item template is missing, the method returns after the cost label is set and
			// leaves the itemNum label unchanged.
			ItemBase item = ConfigInstance.Instance().GetItem(this.resetItemConsumption.first);
			if (item == null) {
				return;
			}
			// Counts how many of the reset item sit in bag type 10, for the "has N" label.
			Bag bagByType = HeroData.Instance.GetBagByType((EBagType)10);
			uint templateNum = bagByType.GetTemplateItemNum(this.resetItemConsumption.first);
			LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("itemNum"), "meridians.hasPillNum", new object[]{
				item.m_ItemName,
				templateNum
			});
		}
	}

	/// <summary>
	/// Returns silently when no detail panel exists. The selection marker is hidden first and only
	/// shown again by OnSelectOneAcupointIndex, so it stays hidden in the locked state.
	/// </summary>
	public override void RefreshSpec() {
		base.RefreshSpec();
		if (WarriorDetailPanel.Instance == null) {
			return;
		}
		WrapWarrior nowWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if (this.oldWarriorTemplateID != nowWarrior.warrior.templateId) {
			this.nowSelectIndex = 0u;
		}
		this.oldWarriorTemplateID = nowWarrior.warrior.templateId;
		Transform transform = this.spriteLink.GetTransform("reached");
		Transform transform2 = this.spriteLink.GetTransform("notReached");
		UIButton button = this.spriteLink.GetButton("setBtn");
		UIButton button2 = this.spriteLink.GetButton("upBtn");
		if (this.selectOneAcupointAnim != null) {
			this.selectOneAcupointAnim.SetActive(false);
		}
		uint acupointUnlockLevel = LuaCalcValue.GetAcupointUnlockLevel(0u);
		// The locked state is taken when the warrior's int prop 1 is below the unlock level of
		// slot 0, or when it has no acupoints at all. Both the set and up buttons are then
		// disabled.
		if (nowWarrior.warrior.GetIntProp((EWarriorIntProps)1) < acupointUnlockLevel || nowWarrior.warrior.acupoints.Count <= 0) {
			transform.gameObject.SetActive(false);
			transform2.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("notReach"), "meridians.notReach", new object[]{
				acupointUnlockLevel
			});
			button.isEnabled = false;
			button2.isEnabled = false;
		} else {
			transform.gameObject.SetActive(true);
			transform2.gameObject.SetActive(false);
			if (nowWarrior.warrior.acupoints.Count <= 0) {
				Debug.LogError("If warrior reached level, meridians can not be 0");
				return;
			}
			this.OnSelectOneAcupointIndex(this.nowSelectIndex);
		}
		// Each slot transform is filled in turn. Slots at or past the acupoint count show the lock
		// and the quality-1 frame, with blank text.
		Transform[] transformArr = this.spriteLink.GetTransformArr("acupoints");
		for (int i = 0; i < transformArr.Length; i++) {
			UILabel component = transformArr[i].FindChild("Effect").GetComponent<UILabel>();
			UILabel component2 = transformArr[i].FindChild("Name").GetComponent<UILabel>();
			UISprite component3 = transformArr[i].FindChild("Lock").GetComponent<UISprite>();
			UISprite component4 = transformArr[i].FindChild("Quality").GetComponent<UISprite>();
			if (nowWarrior.warrior.acupoints.Count == 0 || i >= nowWarrior.warrior.acupoints.Count) {
				component.text = string.Empty;
				component2.text = string.Empty;
				component3.gameObject.SetActive(true);
				component4.spriteName = this.GetSpriteNameByQuality(1u);
			} else {
				// Reads the dictionary by (uint)i, so it relies on keys running from 0 to Count-1.
				// It also uses acupointByID without a null check, unlike GetEffectByIdAndLevel.
				PBAcupoint pBAcupoint = nowWarrior.warrior.acupoints[(uint)i];
				AcupointTemplate acupointByID = ConfigInstance.Instance().GetAcupointByID(pBAcupoint.id);
				LanguageManager.Instance.SetSpriteText(component2, acupointByID.name);
				LanguageManager.Instance.SetSpriteText(component, this.GetEffectByIdAndLevel(pBAcupoint.id, pBAcupoint.level));
				component3.gameObject.SetActive(false);
				component4.spriteName = this.GetSpriteNameByQuality(acupointByID.quality);
			}
			// Every slot, locked or not, gets its index as data, so OnClickOneAcupointIndex can
			// report the unlock level for locked slots.
			UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(transformArr[i].gameObject);
			uIButtonMessage.functionName = "OnClickOneAcupointIndex";
			uIButtonMessage.target = base.gameObject;
			uIButtonMessage.data = (uint)i;
		}
	}

	/// <summary>
	/// If the selection is out of range, the view is simply rebuilt. Otherwise the marker is hidden
	/// and an effect prefab is placed on the selected slot; when that prefab hides,
	/// NowAcupointScaleChange continues the chain.
	/// </summary>
	public void RefreshContentAndShowAnim() {
		Transform[] transformArr = this.spriteLink.GetTransformArr("acupoints");
		if (this.nowSelectIndex >= transformArr.Length) {
			this.RefreshSpec();
			return;
		}
		if (this.selectOneAcupointAnim != null) {
			this.selectOneAcupointAnim.SetActive(false);
		}
		GameObject perfab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi_JinMai_Ani02);
		GameObject gameObject = UnityEngine.Object.Instantiate(perfab) as GameObject;
		UIHelper.AddGO2ExistPanel(transformArr[(int)this.nowSelectIndex].gameObject, gameObject);
		HideDestroyGameObject component = gameObject.GetComponent<HideDestroyGameObject>();
		component.SetHideDelegate(new HideDestroyGameObject.OnGameObjectHide(this.NowAcupointScaleChange));
	}

	/// <summary>
	/// Checks the index again because it may have changed while the effect played. The tween scales
	/// the slot from 0.8 to 1 over 0.5 seconds, then RefreshSpec is called by name on this object.
	/// </summary>
	private void NowAcupointScaleChange() {
		Transform[] transformArr = this.spriteLink.GetTransformArr("acupoints");
		if (this.nowSelectIndex >= transformArr.Length) {
			this.RefreshSpec();
			return;
		}
		TweenScale tweenScale = transformArr[(int)this.nowSelectIndex].gameObject.AddComponent<TweenScale>();
		tweenScale.from = new Vector3(0.8f, 0.8f, 1f);
		tweenScale.to = Vector3.one;
		tweenScale.duration = 0.5f;
		tweenScale.method = UITweener.Method.EaseOut;
		tweenScale.callWhenFinished = "RefreshSpec";
		tweenScale.eventReceiver = base.gameObject;
	}

	/// <summary>
	/// Any quality outside 1 to 5, including 0, gives an empty sprite name.
	/// </summary>
	private string GetSpriteNameByQuality(uint quality) {
		if (quality == 1u) {
			return this.WHITE;
		}
		if (quality == 2u) {
			return this.GREEN;
		}
		if (quality == 3u) {
			return this.BLUE;
		}
		if (quality == 4u) {
			return this.PURPLE;
		}
		if (quality == 5u) {
			return this.GOLDEN;
		}
		return string.Empty;
	}

	/// <summary>
	/// Builds the effect text as the localized name of the effectType enum value plus the value
	/// from LuaCalcValue. For types 821 and 823 the value is divided by 100 using integer division
	/// and shown as a percentage: 1250 becomes "+12%". Any other type shows the raw value, such as
	/// "+1250". A missing template gives an empty string.
	/// </summary>
	private string GetEffectByIdAndLevel(uint acupointId, uint level) {
		string empty = string.Empty;
		AcupointTemplate acupointByID = ConfigInstance.Instance().GetAcupointByID(acupointId);
		if (acupointByID == null) {
			return empty;
		}
		uint acupointProp = LuaCalcValue.GetAcupointProp(acupointId, level);
		empty = LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)acupointByID.effectType);
		if (acupointByID.effectType == 821u || acupointByID.effectType == 823u) {
			empty = empty + "+" + acupointProp / 100u + "%";
		} else {
			empty = empty + "+" + acupointProp.ToString();
		}
		return empty;
	}

	/// <summary>
	/// The slot index comes from the button data set in RefreshSpec. An index with no acupoint only
	/// shows an error with that slot's unlock level, and the selection is left unchanged.
	/// </summary>
	private void OnClickOneAcupointIndex(GameObject go) {
		uint nowSelect = (uint)go.GetComponent<UIButtonMessage>().data;
		WrapWarrior nowWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if (nowWarrior.warrior.acupoints.ContainsKey(nowSelect)) {
			this.nowSelectIndex = nowSelect;
			this.OnSelectOneAcupointIndex(this.nowSelectIndex);
		} else {
			uint acupointUnlockLevel = LuaCalcValue.GetAcupointUnlockLevel(nowSelect);
			string textByIdWithArgs = LanguageManager.Instance.GetTextByIdWithArgs("meridians.unlockLevel", new object[]{
				acupointUnlockLevel
			});
			GameSceneController.Instance.ShowError(textByIdWithArgs);
		}
	}

	/// <summary>
	/// An index that is not a key does nothing. The shared marker object is re-parented under the
	/// chosen slot rather than a new one being created.
	/// </summary>
	private void OnSelectOneAcupointIndex(uint index) {
		WrapWarrior nowWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if (!nowWarrior.warrior.acupoints.ContainsKey(index)) {
			return;
		}
		Transform[] transformArr = this.spriteLink.GetTransformArr("acupoints");
		if (!this.selectOneAcupointAnim.activeSelf) {
			this.selectOneAcupointAnim.SetActive(true);
		}
		UIHelper.AddGO2ExistPanel(transformArr[(int)index].gameObject, this.selectOneAcupointAnim);
		PBAcupoint pBAcupoint = nowWarrior.warrior.acupoints[index];
		AcupointTemplate acupointByID = ConfigInstance.Instance().GetAcupointByID(pBAcupoint.id);
		if (acupointByID == null) {
			return;
		}
		LanguageManager.Instance.SetSpriteText(this.spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)acupointByID.quality] + acupointByID.name);
		LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("level"), "lv", new object[]{
			pBAcupoint.level
		});
		LanguageManager.Instance.SetSpriteText(this.spriteLink.GetSpriteText("effect"), this.GetEffectByIdAndLevel(pBAcupoint.id, pBAcupoint.level));
		UIButton button = this.spriteLink.GetButton("upBtn");
		button.isEnabled = true;
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		uIButtonMessage.functionName = "OnClickUpgradeBtn";
		uIButtonMessage.target = base.gameObject;
		// not_save_id holds the pending result of a change request. When it resolves to a
		// template, it is previewed at level 1 and saving is enabled. Otherwise the player is
		// prompted to reset, and the preview fields are cleared.
		acupointByID = ConfigInstance.Instance().GetAcupointByID(pBAcupoint.not_save_id);
		UILabel spriteText = this.spriteLink.GetSpriteText("resetText");
		UIButton button2 = this.spriteLink.GetButton("sureBtn");
		if (acupointByID != null) {
			spriteText.text = string.Empty;
			LanguageManager.Instance.SetSpriteText(this.spriteLink.GetSpriteText("nextName"), Consts.ItemQualityColorStr[(EItemQuality)acupointByID.quality] + acupointByID.name);
			LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("nextLevel"), "lv", new object[]{
				1
			});
			LanguageManager.Instance.SetSpriteText(this.spriteLink.GetSpriteText("nextEffect"), this.GetEffectByIdAndLevel(pBAcupoint.not_save_id, 1u));
			button2.isEnabled = true;
			uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(button2.gameObject);
			uIButtonMessage.target = base.gameObject;
			uIButtonMessage.functionName = "OnClickSaveBtn";
		} else {
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "acupoint.pleasereset", null);
			button2.isEnabled = false;
			this.spriteLink.GetSpriteText("nextName").text = string.Empty;
			this.spriteLink.GetSpriteText("nextLevel").text = string.Empty;
			this.spriteLink.GetSpriteText("nextEffect").text = string.Empty;
		}
		// The reset button is enabled for any selected slot. Its handler sends a change request
		// for nowSelectIndex.
		UIButton button3 = this.spriteLink.GetButton("setBtn");
		button3.isEnabled = true;
		uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(button3.gameObject);
		uIButtonMessage.functionName = "OnClickResetBtn";
		uIButtonMessage.target = base.gameObject;
	}

	private void OnClickResetBtn(GameObject go) {
		this.SendCGChangeAcupointReq();
	}

	/// <summary>
	/// The quality check is made first, so a current acupoint of quality 4 or above shows only that
	/// warning even if it also has levels or exp. Any level above 1 or any exp also asks for
	/// confirmation. Only a plain level-1, zero-exp acupoint below quality 4 saves straight away.
	/// </summary>
	private void OnClickSaveBtn(GameObject go) {
		WrapWarrior nowWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if (!nowWarrior.warrior.acupoints.ContainsKey(this.nowSelectIndex)) {
			return;
		}
		PBAcupoint pBAcupoint = nowWarrior.warrior.acupoints[this.nowSelectIndex];
		AcupointTemplate acupointByID = ConfigInstance.Instance().GetAcupointByID(pBAcupoint.id);
		if (acupointByID == null) {
			return;
		}
		if (acupointByID.quality >= 4u) {
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("meridians.purpleQualty"), LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"), new GameSceneController.NormalModalDelegate(this.OnClickSaveNewAcupointModal), string.Empty);
			return;
		}
		if (pBAcupoint.level > 1u || pBAcupoint.exp > 0u) {
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("meridians.reset"), LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"), new GameSceneController.NormalModalDelegate(this.OnClickSaveNewAcupointModal), string.Empty);
			return;
		}
		this.SendCGAcupointSaveReq();
	}

	/// <summary>
	/// Sends the save only for the right button, and closes the dialog whichever button was
	/// pressed.
	/// </summary>
	private void OnClickSaveNewAcupointModal(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx) {
		if (idx == ENModalButtonIndex.RIGHT) {
			this.SendCGAcupointSaveReq();
		}
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}

	/// <summary>
	/// Sends the warrior template id and the selected index. The server decides what is saved, and
	/// no local state changes here.
	/// </summary>
	private void SendCGAcupointSaveReq() {
		CGAcupointSaveReq cGAcupointSaveReq = new CGAcupointSaveReq();
		WrapWarrior nowWarrior = WarriorDetailPanel.Instance.NowWarrior;
		cGAcupointSaveReq.warrior_template_id = nowWarrior.warrior.templateId;
		cGAcupointSaveReq.index = this.nowSelectIndex;
		GSNetManager.Instance.SendData("protocol.CGAcupointSaveReq", cGAcupointSaveReq, false);
	}

	/// <summary>
	/// Opens the level-up prefab through ShowGO. No slot index is passed to it from here.
	/// </summary>
	private void OnClickUpgradeBtn(GameObject go) {
		GameObject perfab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_006XueWeiShengJi);
		if (perfab == null) {
			Debug.LogError("Resource not found!");
			return;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate(perfab) as GameObject;
		GameSceneController.Instance.ShowGO(0, 8, gameObject);
	}

	private void SendCGChangeAcupointReq() {
		CGChangeAcupointReq cGChangeAcupointReq = new CGChangeAcupointReq();
		WrapWarrior nowWarrior = WarriorDetailPanel.Instance.NowWarrior;
		cGChangeAcupointReq.warrior_template_id = nowWarrior.warrior.templateId;
		cGChangeAcupointReq.index = this.nowSelectIndex;
		GSNetManager.Instance.SendData("protocol.CGChangeAcupointReq", cGChangeAcupointReq, false);
	}

	/// <summary>
	/// Stores the server's new id as the selected slot's pending not_save_id and places an effect
	/// on that slot. It does not rebuild the labels itself, and if the selected key is missing the
	/// ack is ignored.
	/// </summary>
	public void OnRecvChangeAcupointAck(uint id) {
		WrapWarrior nowWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if (!nowWarrior.warrior.acupoints.ContainsKey(this.nowSelectIndex)) {
			return;
		}
		nowWarrior.warrior.acupoints[this.nowSelectIndex].not_save_id = id;
		if (this.spriteLink != null) {
			Transform[] transformArr = this.spriteLink.GetTransformArr("acupoints");
			UIHelper.AddChild(transformArr[(int)this.nowSelectIndex].gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_Ani014_YiJinHuanMai));
		}
	}
}
