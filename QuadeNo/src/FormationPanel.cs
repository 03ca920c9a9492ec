/*
 * Shows a formation window with four tabs, each of which loads its own content prefab the first
 * time the tab turns on and afterwards only shows or hides that object. Awake caches the
 * SpriteLink and wires the close button. OnStart fills allToggleControlls with toggle/prefab pairs
 * and then calls OnUIToggleSet. OnToggleChange finds the pair for UIToggle.current through
 * GetControlGOByUIToggle. When the form-book tab is unlocked by level but the bag holds no form
 * books, a collider-only object is laid over that tab so a click shows an error instead of opening
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class FormationPanel : ITogglePanelBase
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before the panel wakes
	/// and after it is destroyed.
	/// </summary>
	private static FormationPanel instance;
	private SpriteLink spriteLink;

	#region 类方法
	public FormationPanel()
	{

	}
	#endregion

	#region get, set
	public static FormationPanel Instance
	{
		get
		{
			return instance;
		}
	}
	#endregion

	#region	  MonoBehaviour methods

	void Awake()
	{
		instance = this;
		spriteLink = this.gameObject.GetComponent<SpriteLink>();

		UIButton closeBtn = spriteLink.GetButton("closeBtn");
		closeBtn.gameObject.SetActive(true);
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
		btnMsg.functionName = "OnClickClose";
		btnMsg.target = this.gameObject;

		UIButton backBtn = spriteLink.GetButton("backBtn");
		backBtn.gameObject.SetActive(false);
	}

	protected override void OnStart()
	{
		base.OnStart();
		
		UIToggleControlGO toggleGo = new UIToggleControlGO();
		toggleGo.toggle = spriteLink.GetCheckBox("formation");
		toggleGo.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_01BuZhen;
		allToggleControlls.Add(toggleGo);

		toggleGo = new UIToggleControlGO();
		toggleGo.toggle = spriteLink.GetCheckBox("formBook");
		toggleGo.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_02ZhenFa;
		allToggleControlls.Add(toggleGo);

		BtnLevCtrConfig btnLevCtrCfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BtnLevCtr) as BtnLevCtrConfig;
		BtnLevCtrBase btnOpenLev = btnLevCtrCfg.GetBtnLevCtrById(EFunctionLevelOpenType.EFLOT_Form_FormBook);
		// The cover is only built when the hero level is strictly above the configured open level
		// and bag type 50 is null or empty; otherwise the tab works normally.
		if (btnOpenLev.m_Lev < HeroData.Instance.HeroLevel) { // 已到开放的等级,没有阵法书时拦截点击
			List<object> formBook = HeroData.Instance.GetItemsListByBagType(50);
			if (formBook == null || formBook.Count == 0)
			{
				GameObject fakeBtn = new GameObject("fakeBtn");
				UIHelper.AddGO2ExistPanel(toggleGo.toggle.transform.parent.gameObject, fakeBtn);
				fakeBtn.transform.localPosition = toggleGo.toggle.transform.localPosition;
				BoxCollider oldCol = toggleGo.toggle.GetComponent<BoxCollider>();
				BoxCollider col = fakeBtn.AddComponent<BoxCollider>();
				// The cover keeps the original collider size but sits one unit lower on z, and
				// together with the depth 100 widget below it is meant to take the touch before
				// the real toggle does.
				col.center = oldCol.center - new Vector3(0f, 0f, 1f); ;
				col.size = oldCol.size;
				UIButtonMessage btnMsg = fakeBtn.AddComponent<UIButtonMessage>();
				btnMsg.target = this.gameObject;
				btnMsg.functionName = "OnNoFormBook";
				UIWidget widget = fakeBtn.AddComponent<UIWidget>();
				widget.depth = 100;
			}
		}
		
		toggleGo = new UIToggleControlGO();
		toggleGo.toggle = spriteLink.GetCheckBox("assistWarrior");
		toggleGo.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_03LueZhen;
		allToggleControlls.Add(toggleGo);

		toggleGo = new UIToggleControlGO();
		toggleGo.toggle = spriteLink.GetCheckBox("words");
		toggleGo.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_04ZhenJue;
		allToggleControlls.Add(toggleGo);

		// Runs only after all four pairs are in allToggleControlls, because lookups by toggle find
		// only registered pairs.
		OnUIToggleSet();
	}

	void OnNoFormBook()
	{
		GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("form.noFormBook"), string.Empty);
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}

	public override void Refresh()
	{
		base.Refresh();
	}
	#endregion

	#region	 callBacks

	void OnClickClose(GameObject obj)
	{
		GameSceneController.Instance.DestroyGO(GameSceneController.AnchorPos.UPPER_LEFT, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
	}

	void OnToggleChange(object data)
	{
		bool isActive = (bool)data;
		UIToggleControlGO ctrlGO = GetControlGOByUIToggle(UIToggle.current);
		if (ctrlGO == null)
		{
			return;
		}
		if (isActive)
		{
			// Each tab's prefab is instantiated once and parented under this panel; later switches
			// only change its active state, so the content keeps its state between switches. If
			// the prefab cannot be loaded, the tab stays empty.
			if (ctrlGO.go == null)
			{
				GameObject prefab = ResourceLoader.GetPrefab(ctrlGO.prefabPath);
				if (prefab == null) {
					return;
				}
				ctrlGO.go = Instantiate(ResourceLoader.GetPrefab(ctrlGO.prefabPath)) as GameObject;
				UIHelper.AddGO2ExistPanel(this.gameObject, ctrlGO.go);
			}
			ctrlGO.go.SetActive(true);
		}
		else
		{
			if (ctrlGO.go != null)
			{
				ctrlGO.go.SetActive(false);
			}
		}
	}

	private UIToggleControlGO GetControlGOByUIToggle(UIToggle toggle)
	{
		for (int i = 0; i < allToggleControlls.Count; i++)
		{
			if (toggle == allToggleControlls[i].toggle)
			{
				return allToggleControlls[i];
			}
		}
		return null;
	}
	#endregion

}
