/*
 * Hosts three tabbed child panels (strengthen, rebuild, inlay), each a toggle bound to a prefab
 * path, and shows the player's gold. SetStartPanelIndex stores the tab to open and must run before
 * OnStart, which copies it into StartPanelIndex and then calls OnUIToggleSet. The static Instance
 * is set in Awake and cleared on destroy. SetInitInfo stores an id that the child panels read back
 * through GetGlobeUniqueId.
 */
using UnityEngine;
using data;
using protocol;

public class EquipStrengthenPanel : ITogglePanelBase
{
	public enum EquipStrengthenPanelIndex
	{
		Strengthen = 0,
		Rebuild = 1,
		Inlay = 2,
	};

	private static EquipStrengthenPanel instance;
	public static EquipStrengthenPanel Instance
	{
		get
		{
			return instance;
		}
	}

	SpriteLink spriteLink;
	/// <summary>
	/// Not read by this class; child tab panels fetch it through GetGlobeUniqueId.
	/// </summary>
	WrapPBUniqueId globeId;
	/// <summary>
	/// Read once in OnStart, so the opening tab must be chosen before the panel starts.
	/// </summary>
	int startPanelIdx;

	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
	}

	// 跳转到指定的Panel; 由端游进入调用;
	public void SetStartPanelIndex(EquipStrengthenPanelIndex idx)
	{
		this.startPanelIdx = (int)idx;
	}

	protected override void OnStart()
	{
		UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickClose";

		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickBack";

		// Toggles are added in EquipStrengthenPanelIndex order (0 strengthen, 1 rebuild, 2 inlay),
		// so the enum value stored by SetStartPanelIndex matches a list position.
		UIToggleControlGO ctrlGO = new UIToggleControlGO();
		ctrlGO.toggle = spriteLink.GetCheckBox("strengthen");
		ctrlGO.prefabPath = Consts.GamePrefabPath + Consts.GM_013Equip_QiangHua;
		allToggleControlls.Add(ctrlGO);

		ctrlGO = new UIToggleControlGO();
		ctrlGO.toggle = spriteLink.GetCheckBox("rebuild");
		ctrlGO.prefabPath = Consts.GamePrefabPath + Consts.GM_013Equip_Rebuild;
		allToggleControlls.Add(ctrlGO);

		ctrlGO = new UIToggleControlGO();
		ctrlGO.toggle = spriteLink.GetCheckBox("inlay");
		ctrlGO.prefabPath = Consts.GamePrefabPath + Consts.GM_013Equip_Inlay;
		allToggleControlls.Add(ctrlGO);

		// All three toggles must be in the list before the start index is applied and
		// OnUIToggleSet runs.
		StartPanelIndex = startPanelIdx;
		OnUIToggleSet();
		Refresh();
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}

	public override void Refresh()
	{
		base.Refresh();
		UILabel spriteText = spriteLink.GetSpriteText("mygold");
		spriteText.text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Gold);
	}

	public void SetInitInfo(WrapPBUniqueId id)
	{
		globeId = id;
	}

	public WrapPBUniqueId GetGlobeUniqueId()
	{
		return globeId;
	}

	#region child panel callback

	void OnClickClose()
	{
		GameSceneController.Instance.DestroyGO(0, 8);
	}

	void OnClickBack()
	{
		GameSceneController.Instance.DestroyAllGO(0, 8);
	}
	#endregion
	
	// 禁用金币显示; 没地方显示金币; 
	public void SetGoldTranState(bool state)
	{
		// spriteLink is assigned in Awake, so a call made before that does nothing instead of
		// throwing.
		if(spriteLink)
		{
			spriteLink.GetTransform("goldTran").gameObject.SetActive(state);
		}
	}
}
