/*
 * Lets the player choose how many mop-up rounds to run for one dungeon and starts them. Awake
 * reads the action cost per round. Init computes the most rounds that are affordable and within
 * the remaining kill allowance, and caps the slider there. OnClickStart closes this dialog and
 * opens the mop-up dialog with the chosen count.
 */
using System;
using UnityEngine;

public class SaoDangSetController : MonoBehaviour
{
	private static SaoDangSetController instance;
	private SpriteLink spritelink;
	private UISlider slider;
	private uint cost;
	private uint dunId;
	private uint limitTimes;
	private uint lastTimes;
	public static SaoDangSetController Instance
	{
		get
		{
			return SaoDangSetController.instance;
		}
	}
	private void Awake()
	{
		SaoDangSetController.instance = this;
		this.spritelink = base.gameObject.GetComponent<SpriteLink>();
		UIButtonMessage closeButton = this.spritelink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
		closeButton.target = base.gameObject;
		closeButton.functionName = "OnClickClose";
		this.slider = this.spritelink.GetSlider("times");
		EventDelegate.Add(this.slider.onChange, new EventDelegate.Callback(this.OnTimesChange));
		// Constant 702 names the consumption template whose action-force parameter is the cost per
		// round; if that template is missing, cost stays 0.
		uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(702u);
		ConsumptionTemplate consumption = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig).GetConsumptionById(consumptionId);
		if (consumption != null)
		{
			this.cost = consumption.GetConsumptionParamByType(data.EConsumptionParams.CP_ActionForce);
		}
	}
	private void Start()
	{
	}
	private void OnDestroy()
	{
		SaoDangSetController.instance = null;
	}
	private void OnClickClose()
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	public void Init(uint _dunId)
	{
		this.dunId = _dunId;
		DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(this.dunId);
		if (dungeon == null)
		{
			return;
		}
		// Available action is the current timed value, plus the daily bought amount when present,
		// plus the add-on value.
		uint action = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars.RV_TIMED_ActionForce).m_Current;
		data.PBDailyTimingRecoverVar buyActionTimes = HeroData.Instance.GetDailyTimingRecoverVar(data.ERoleDailyTimingRecoverVars.RV_DT_ActionForceBuff);
		if (buyActionTimes != null)
		{
			action += buyActionTimes.val;
		}
		action += HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_AddOnActionForce);
		this.lastTimes = HeroData.Instance.GetMonsterMaxKillTimes(this.dunId) - HeroData.Instance.GetMonsterKillTimes(this.dunId);
		// Rounds are the smaller of affordable and remaining, e.g. action 47 at cost 6 affords 7,
		// capped to 5 if only 5 kills remain.
		this.limitTimes = ((action / this.cost <= this.lastTimes) ? (action / this.cost) : this.lastTimes);
		this.spritelink.GetSpriteText("curtimes").text = this.limitTimes.ToString();
		this.spritelink.GetSpriteText("cost").text = (this.cost * this.limitTimes).ToString();
		this.spritelink.GetSpriteText("maxtimes").text = this.limitTimes.ToString();
		this.spritelink.GetSpriteText("myaction").text = action.ToString();
		this.spritelink.GetSpriteText("limitTimes").text = this.lastTimes.ToString();
		UIButtonMessage startButton = this.spritelink.GetButton("start").gameObject.AddComponent<UIButtonMessage>();
		startButton.target = base.gameObject;
		startButton.functionName = "OnClickStart";
		startButton.data = dunId;
		// The slider spans 0 to lastTimes, so it starts at the cap, e.g. a cap of 3 out of 5 gives
		// 0.6; with a cap of 0 the start button is hidden.
		this.slider.sliderValue = (float)this.limitTimes / (float)this.lastTimes;
		if (this.limitTimes == 0u)
		{
			startButton.gameObject.active = false;
		}
	}
	private void OnTimesChange(object obj)
	{
		// Pulls the slider back to the cap fraction, then truncates lastTimes times the value to a
		// round count, e.g. 5 × 0.6 gives 3.
		if (this.slider.sliderValue > (float)this.limitTimes / (float)this.lastTimes)
		{
			this.slider.sliderValue = (float)this.limitTimes / (float)this.lastTimes;
		}
		float value = (float)this.lastTimes * this.slider.sliderValue;
		uint count = (uint)value;
		this.spritelink.GetSpriteText("curtimes").text = string.Empty + count;
		this.spritelink.GetSpriteText("cost").text = (this.cost * count).ToString();
	}
	private void OnClickStart(GameObject go)
	{
		// The dungeon id comes from the button's data, set in Init.
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		this.OnClickClose();
		GameObject dialogGO = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDang)) as GameObject;
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, dialogGO);
		// Same truncation as OnTimesChange, so the count passed on matches the one displayed.
		float count = (float)this.lastTimes * this.slider.sliderValue;
		dialogGO.AddComponent<SaoDangController>().Init(id, (uint)count);
	}
	private void Update()
	{
	}
}
