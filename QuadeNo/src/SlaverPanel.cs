/*
 * Hosts the toggled slave panel: Awake publishes the static instance and wires the close button.
 * OnStart shows content straight away when slave data is cached, otherwise it requests the data,
 * and InitPanel builds the toggles.
 */
using UnityEngine;

public class SlaverPanel : ITogglePanelBase
{
	public enum ESlaverPanelIndex
	{
		ESPI_FreeList,
		ESPI_MineList,
		ESPI_MyInfo,
	}
	private SpriteLink 	spriteLink;

	private bool		hasInited;

	private static SlaverPanel instance;

	public static SlaverPanel Instance
	{
		get
		{
			return instance;
		}
	}

	private void Awake()
	{
		instance = this;

		spriteLink = gameObject.GetComponent<SpriteLink>();

		UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickClose";
	}

	protected override void OnStart()
	{
		base.OnStart();
		if (null == HeroData.Instance.mSlaveData)
		{
			GSNetManager.Instance.SendCGSlaveDataReq();
		}
		else
		{
			InitPanel();
		}
	}

	/// <summary>
	/// Guarded by hasInited, so repeated calls register the mine and myInfo toggles only once
	/// before OnUIToggleSet applies them.
	/// </summary>
	public void InitPanel()
	{
		if (hasInited)
		{
			return;
		}

		UIToggleControlGO unit = new UIToggleControlGO();
		unit.toggle = spriteLink.GetCheckBox("mine");
		unit.prefabPath = Consts.GamePrefabPath + Consts.GM_071NuLi_MineList;
		allToggleControlls.Add(unit);

		unit = new UIToggleControlGO();
		unit.toggle = spriteLink.GetCheckBox("myInfo");
		unit.prefabPath = Consts.GamePrefabPath + Consts.GM_071NuLi_MyInfo;
		allToggleControlls.Add(unit);

		OnUIToggleSet();

		hasInited = true;
	}

	private void OnClickClose()
	{
		// Closing destroys what was shown last on the GS_UI_MODULE anchor layer: this panel.
		GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
			(int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
}
