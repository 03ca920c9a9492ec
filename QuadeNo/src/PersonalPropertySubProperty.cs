/*
 * Drives the player's personal property panel. It shows the ID, VIP level, arena points, level,
 * coin, gold, name and portrait, and counts down two timed-recovery resources, which OnUpdate
 * redraws about once per second. Awake registers the panel as the static instance, fills the
 * labels, and wires the buttons to handlers by method name. Text and voice signatures are edited
 * in one shared dialog, voiceObj, whose SpriteLink signLink Refresh also updates while it exists.
 * A text change passes validation and a confirm dialog before the change-signature request, while
 * voice is recorded by pressing and releasing a button that drives native recorder wrappers. Every
 * change-signature request resends the unchanged half of the signature alongside the changed half.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using data;
using static PlayerInfoBase;

public class PersonalPropertySubProperty : IPanelBase {

	/// <summary>
	/// Static handle to the live panel, set in Awake and cleared in OnDestroyCallBack, so Instance
	/// is null whenever no panel is alive.
	/// </summary>
	private static PersonalPropertySubProperty instance = null;
	
	/// <summary>
	/// Lookup component on the same GameObject that resolves labels, buttons and sprites by string
	/// key; Refresh, RefreshSpec and playback return early while it is null.
	/// </summary>
	private SpriteLink spriteLink;
	
	private const string PHOTO_NAME = "icon_custom.png";
	
	/// <summary>
	/// Seconds accumulated since the last countdown redraw; OnUpdate compares it with
	/// SP_MP_CHECK_TIME.
	/// </summary>
	private float m_fSPMPCheckElapse = 0.0f;
	private const float SP_MP_CHECK_TIME = 1.0f;
	
	public PersonalPropertySubProperty() {}
	public static PersonalPropertySubProperty Instance {
		get {
			return instance;
		}
	}
	
	/// <summary>
	/// Order matters: spriteLink must be fetched before the ID label and the Refresh calls, which
	/// all read through it.
	/// </summary>
	void Awake() {
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
		
		//show baseinfo
		spriteLink.GetSpriteText("id").text = "ID: " + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId);
		
		//show temp info
		Refresh();
		// The two timed resources are drawn once here; after that, OnUpdate redraws them about
		// every second.
		RefreshActionForce();
		RefreshAuthenticAir();//刷新信物
        RefreshSpec();
		
		//attach listeners
		UIButton btn = spriteLink.GetButton("changeName");
		// The handler is found through the string in functionName, so renaming any OnClick method
		// means changing the matching string, or the button stops reaching it.
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickChangeName";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("checkPrevilege");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickCheckPrevilege";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("addAction");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickAddAction";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("addAuthenticAir");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickAddAuthenticAir";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("changeImage");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickChangeImage";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("signText");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickModifyTextSign";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("signVoice");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickModifyVoiceSign";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("coinBtn");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickCoinBtn";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("goldBtn");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickGoldBtn";
		btnMsg.target = gameObject;
	}
	
	/// <summary>
	/// Clearing instance on destroy keeps Instance from handing out a destroyed panel.
	/// </summary>
	protected override void OnDestroyCallBack() {
		base.OnDestroyCallBack();
		
		instance = null;
	}
	
	/// <summary>
	/// 刷新体力
	/// </summary>
	private void RefreshActionForce() {
		// Shows current/max and two countdowns: the time to the next recovered point and the time
		// until full. Example: current 5, max 10, interval 360, last recover at 1000, now 1100
		// gives a next point in 1000 + 360 - 1100 = 260 and full in 260 + 360 × (5 - 1) = 1700.
		UILabel sprForce = spriteLink.GetSpriteText("action");
		UILabel sprForceNextPointTime = spriteLink.GetSpriteText("actionNextPointTime");
		UILabel sprForceAllPointsTime = spriteLink.GetSpriteText("actionAllPointsTime");
		
		RolePropertiesTransfer.TimeRoleVar tv;
		tv = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_ActionForce);
		
		sprForce.text = tv.m_Current.ToString() + "/" + tv.m_Max.ToString();
		
		// At or above max nothing is recovering, so both countdowns show zero.
		if(tv.m_Current >=tv.m_Max){
			sprForceNextPointTime.text = "00:00:00";
			sprForceAllPointsTime.text = "00:00:00";
		}else{
			uint remainPoints = tv.m_Max - tv.m_Current;
			uint remainSec = 0;
			// interval is the recovery time per point, read from the timed-vars settings by this
			// variable's enum value, and compared against LocalServerTimeManager's current time.
			uint interval = ConfigInstance.Instance().GetTimedvarsseting((uint)ERoleTimedRecoverVars.RV_TIMED_ActionForce).interval;
			remainSec = tv.m_LastRecoverTimestamp + interval - LocalServerTimeManager.Instance.GetNowTime();
			
			sprForceNextPointTime.text = Utility.IntToTime((int)remainSec);
			
			// remainSec covers the first missing point; each of the other remainPoints - 1 points
			// takes one full interval.
			remainSec = remainSec + interval * (remainPoints -1);
			sprForceAllPointsTime.text = Utility.IntToTime((int)remainSec);
		}
	}
	
	/// <summary>
	/// 刷新信物
	/// </summary>
	private void RefreshAuthenticAir() {
		// Same calculation as RefreshActionForce, but for the AuthenticAir timed variable with its
		// own interval setting.
		UILabel sprYuanli = spriteLink.GetSpriteText("authenticAir");
		UILabel sprYuanliNextPointTime = spriteLink.GetSpriteText("authenticAirNextPointTime");
		UILabel sprYuanliAllPointsTime = spriteLink.GetSpriteText("authenticAirAllPointsTime");
		
		RolePropertiesTransfer.TimeRoleVar tv;
		tv = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
			
		sprYuanli.text = tv.m_Current.ToString() + "/" + tv.m_Max.ToString();
			
		if(tv.m_Current >=tv.m_Max){
			sprYuanliNextPointTime.text = "00:00:00";
			sprYuanliAllPointsTime.text = "00:00:00";
		}else{
			uint remainPoints = tv.m_Max - tv.m_Current;
			uint remainSec = 0;
			uint interval = ConfigInstance.Instance().GetTimedvarsseting((uint)ERoleTimedRecoverVars.RV_TIMED_AuthenticAir).interval;
			remainSec = tv.m_LastRecoverTimestamp + interval - LocalServerTimeManager.Instance.GetNowTime();
			
			sprYuanliNextPointTime.text = Utility.IntToTime((int)remainSec);
			
			remainSec = remainSec + interval * (remainPoints -1);
			sprYuanliAllPointsTime.text = Utility.IntToTime((int)remainSec);
		}
	}
	
	public override void Refresh ()
	{
		// Refresh is public, so it can be called while spriteLink is still unset; the check below
		// then skips every label update.
		base.Refresh ();
		//other infos
		if(spriteLink == null ) return;
		
		VIPLevelConfig vipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPLevel) as VIPLevelConfig;		
	
		// A missing VIP config ends the refresh here, leaving the level, currency, signature and
		// voice labels as they were.
		if (null == vipConfig)
		{
			return;
		}
		
		spriteLink.GetSpriteText("vipLevel").text = "" + vipConfig.GetMyVIPLV();
		spriteLink.GetSpriteText("arenaPoints").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SwordArenaIntegral);
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("level"), "lvAppend", HeroData.Instance.HeroLevel);
		spriteLink.GetSpriteText("coin").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin);
		spriteLink.GetSpriteText("gold").text = "" + HeroData.Instance.GetRoleGold();
		// Hides the playback animation; OnClickPlayVoiceSign shows it, and WaitAndDealRecorder
		// hides it again.
		spriteLink.GetPackedSprite("voiceAnim").gameObject.SetActive(false);
		string str = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer( ERoleStringVars.RV_STR_TextSignature ); 
		bool show = string.IsNullOrEmpty(str);
		
		// With no text signature, a placeholder string is shown; if the signature dialog is open,
		// its text label gets a tip string. signLink is assigned right after voiceObj in both
		// modify handlers, so a non-null voiceObj means signLink is set.
		if(show) {
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("signText"), "static.sign.textNull", null);
			
			if (voiceObj != null)
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("text"), "static.sign.textTip", null);
			}
		} else {
			LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("signText"), str);
			
			if (voiceObj != null)
			{
				LanguageManager.Instance.SetSpriteText(signLink.GetSpriteText("text"), str);//设置当前个性签名
			}
		}
		
		string amrFile = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_VoiceSignature);
		uint amrTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_VoiceSignatureLength);
		// Voice counts as absent only when the file name is empty and the recorded length is zero;
		// either one alone counts as present.
		if (string.IsNullOrEmpty(amrFile) && amrTime <= 0)//没有VOICE信息时显示0；
		{
			spriteLink.GetSpriteText("voiceTime").text = "0\"";
			
			if (voiceObj != null)
			{
				signLink.GetSpriteText("time").text = "0\"";
			}
		}else{
            if (voiceObj != null)
            {
                signLink.GetSpriteText("time").text = "" + amrTime + "\"";
            }
            // Voice files live under data path + role ID + "/AV", the same folder StartRecord
            // records into and OnClickPlayVoiceSign plays from; the folder is created first if
            // missing.
            string filepath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            string savePath = filepath+"/"+ amrFile;
            // Only a missing local copy triggers a download, requested with the voice signature
            // download type; the length label below is set whether or not the file has arrived
            // yet.
            if (!File.Exists(savePath))
            {
                NdInterface.Instance().DownloadAmrFileFromWeb(amrFile, (uint)EDownLoadType.EDownLoadType_VoiceSignature, null);
                
            }
			spriteLink.GetSpriteText("voiceTime").text = ""+amrTime+"\"";
			
			// The play handler is attached only in this branch, when voice info exists.
			UIButton btn = spriteLink.GetButton("voice");
			UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
			btnMsg.functionName = "OnClickPlayVoiceSign";
			btnMsg.target = gameObject;
		}
	}
	
	public override void RefreshSpec ()
	{
		// The name is set before the checks below, so it still updates when the formation, hero
		// warrior, role config or level template is missing.
		base.RefreshSpec();
		if(spriteLink == null) return;
		
		//name
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Utility.GetStringFromUnicode(HeroData.Instance.HeroName));
		
		Formation formation = HeroData.Instance.GetFormation();
		if (formation == null)
		{
			return;
		}

		WrapWarrior mainheroWarrior = HeroData.Instance.GetHeroWarrior();
		if (mainheroWarrior == null)
		{
			return;
		}
        

		// The default portrait comes from the role config whose image ID is looked up from the
		// hero's job, gender and level.
		RoleBase roleConfig = ConfigInstance.Instance().GetRole(
			ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroIntProp( EWarriorIntProps.WarriorIntProps_Job ), 
			                                         HeroData.Instance.GetHeroIntProp( EWarriorIntProps.WarriorIntProps_Gender),
			                                         HeroData.Instance.HeroLevel));
		if (roleConfig == null)
		{
			Debug.LogError("RoleBase config got failed!");
			return;
		}
		UISprite spr = spriteLink.GetPackedSprite("image");
		IconDynAtlasManager.Instance.SetSprite(spr, roleConfig.iconAtlasPath, roleConfig.iconSpriteName);
		
		// A pending, not yet checked custom icon is loaded into the same sprite and the
		// "iconChecking" marker is shown; a set HeroIcon is also requested for that sprite. Both
		// arrive through OnImageLoaded, which gets spr as its state object.
		Transform tCheck = spriteLink.GetTransform("iconChecking");
		tCheck.gameObject.SetActive(false);
		if(!string.IsNullOrEmpty(HeroData.Instance.HeroNotCheckedIcon)){
			ImageManager.Instance.GetTexture(HeroData.Instance.HeroNotCheckedIcon,OnImageLoaded,spr);
			tCheck.gameObject.SetActive(true);
		}
		if(!string.IsNullOrEmpty(HeroData.Instance.HeroIcon)){
			ImageManager.Instance.GetTexture(HeroData.Instance.HeroIcon,OnImageLoaded,spr);
		}
		
        // Collects the template IDs of formation fighters other than the main hero, then sorts
        // them with Sorter.SortWarriorList.
        List<object> fightersList = new List<object>();   
		foreach(uint t in formation.fightWarriors.Values)
		{
			//主角和出战武将分开显示
			if (t == mainheroWarrior.warrior.templateId) { continue; }
			
			fightersList.Add(t);
		}
		fightersList.Sort(new Comparison<object>(Sorter.SortWarriorList));
		    
		uint fightableWarriorsCount = 0;
		LevelTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level)as LevelConfig).GetLevelTemplateByLevel(HeroData.Instance.HeroLevel);
		if (null == template)
		{
			return;
		}
		fightableWarriorsCount = template.maxFighter -1;
	}
	override protected void OnUpdate()
	{
		m_fSPMPCheckElapse += Time.deltaTime;
		if(m_fSPMPCheckElapse >= SP_MP_CHECK_TIME) {
			// Subtracting one second instead of zeroing keeps the overshoot: 1.02 s accumulated
			// leaves 0.02 s toward the next tick, so redraws stay about one second apart.
			--m_fSPMPCheckElapse;
			
			RefreshActionForce();
			RefreshAuthenticAir();//刷新信物
		}
	}
	/// <summary>
	/// 查看特权
	/// </summary>
	/// <param name='go'>Go.</param>
	void OnClickCheckPrevilege(GameObject go)
	{
		// Opens the VIP privilege panel by prefab path on the main UI anchor.
		GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath+Consts.GM_043VIP); // 打开VIP特权界面;
	}
	
	/// <summary>
	/// 增加体力
	/// </summary>
	/// <param name='go'>Go.</param>
	void OnClickAddAction(GameObject go) 
	{
		// Starts the quick-purchase flow for action force with the hero-info reminder type; the
		// AuthenticAir and coin handlers below do the same with their own type pair.
		FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_ActionForce, ERemindTipType.FB_HeroInfo_Action, null, true);
	}
	/// <summary>
	/// 增加信物
	/// </summary>
	/// <param name='go'>Go.</param>
	void OnClickAddAuthenticAir(GameObject go) 
	{
		FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_AuthenticAir, ERemindTipType.FB_HeroInfo_Auther, null, true);
	}
	/// <summary>
	/// 增加My铜钱
	/// </summary>
	/// <param name='go'>Go.</param>
	void OnClickCoinBtn(GameObject go) 
	{
		FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_Coins, ERemindTipType.FB_HeroInfo_Coin, null, true);
	}

	void OnClickGoldBtn(GameObject go) 
	{
		// Instantiates the recharge prefab itself and passes the instance to ShowGO.
		GameObject panel = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_043ChongZhi )) as GameObject;
		GameSceneController.Instance.ShowGO(0 , 8, panel);
	}

	
	/// <summary>
	/// 布阵
	/// </summary>
	/// <param name='go'>Go.</param>
	void OnClickFormation(GameObject go) 
	{
		// Passes the formation prefab path to ShowGO rather than an instance.
		GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath+Consts.GM_009ZhenFa);
	}
	
	/// <summary>
	/// 更改昵称的窗口
	/// </summary>
	/// <param name='go'>Go.</param>
	void OnClickChangeName(GameObject go)
	{
		// The name and portrait handlers each open a freshly instantiated prefab as a custom modal
		// on the module anchor.
		GameObject xgncPanel = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_046XiuGaiNiCheng)) as GameObject;
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, xgncPanel);
	}
	/// <summary>
	/// 更改头像的窗口
	/// </summary>
	/// <param name='go'>Go.</param>
	void OnClickChangeImage(GameObject go)
	{
		GameObject cusPanel = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_047XiuGaiTouXiang)) as GameObject;
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, cusPanel);
	}
	
	/// <summary>
	/// Callback for ImageManager.GetTexture: obj is the state passed in RefreshSpec, the portrait
	/// UISprite, which takes the loaded atlas and sprite name; any other state type would fail the
	/// cast.
	/// </summary>
	void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
	{
		UISprite spr = (UISprite) obj;
		spr.atlas = atlas;
		spr.spriteName = spriteName;
	}
	
	private string newNick = string.Empty;
	private UIInput newNickInput = null;
	
	private UIButton useNewIconBtn = null;
	
	private UISprite changeIcon_iconSprite = null;
    /// <summary>
    /// Assigned when text mode opens and null until then, which OnConfirmChangeTextSign checks for.
    /// </summary>
    private UIInput newSign = null; //Text输入框
    /// <summary>
    /// One signature dialog shared by text and voice modes, created on first open and reused;
    /// Refresh writes into it while it is non-null.
    /// </summary>
    private GameObject voiceObj = null;
    private SpriteLink signLink;//语音文本切换
    /// <summary>
    /// Guards StartRecord and StopRecord so a repeated press or a delayed release cannot start or
    /// stop twice.
    /// </summary>
    private bool isRecording = false;
    /// <summary>
    /// Blocks new playback until WaitAndDealRecorder resets it after the signature's length has
    /// passed.
    /// </summary>
    private bool isPlaying = false;
    void OnClickModifyTextSign(GameObject go)//点击文本切换按钮
    {
        // Because the dialog is created once and reused, switching between text and voice modes
        // shows the same dialog with the other child toggled.
        if (voiceObj == null)//如果没打开过
        {
            voiceObj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_054LiuYan)) as GameObject;
            GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, voiceObj);
        }
        signLink = voiceObj.GetComponent<SpriteLink>();
        signLink.GetTransform("voice").gameObject.SetActive(false);
        signLink.GetTransform("text").gameObject.SetActive(true);
        //绑定关闭窗口按钮
        UIButton btn = signLink.GetButton("close");
        // Buttons are rebound on every open, so they target this panel whichever mode opened the
        // dialog first.
        UIButtonMessage uiBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMsg.functionName = "OnCloseVoiceObj";
        uiBtnMsg.target = gameObject;
        //设置Title&btn
        LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("title"), "static.sign.modifyTitle", null);
        LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("resetBtn"), "static.sign.reset", null);
        LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("textBtn"), "static.sign.changge", null);
		

        //邦定重置按钮
        btn = signLink.GetButton("reset");
        uiBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMsg.functionName = "OnClickResetTextSign";
        uiBtnMsg.target = gameObject;
        // btn still refers to the reset button here, so the isEnabled settings below apply to
        // reset.
        string strSign = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_TextSignature);
		
        if (string.IsNullOrEmpty(strSign))//如果个性签名为空
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("text"), "static.sign.textTip", null);
            btn.isEnabled = false;
        }
        else//有个性签名就重置可以点击啦！
        {
            LanguageManager.Instance.SetSpriteText(signLink.GetSpriteText("text"), strSign);
            btn.isEnabled = true;
        }
		
        // Kept so the change and confirm handlers can read the typed value later.
        newSign = signLink.GetTextField("newSign");
        //邦定Text按钮
        btn = signLink.GetButton("text");
        uiBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMsg.functionName = "OnClickChangeTextSign";
        uiBtnMsg.target = gameObject;
    }
    void OnClickResetTextSign(GameObject go)//重置文本签名
    {
        string strAmr = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_VoiceSignature);
        uint amrTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_VoiceSignatureLength);
        // Clears only the text part: the request carries both halves, so the current voice file
        // name and length are resent unchanged.
        GSNetManager.Instance.SendCGChangeSignatureReq(string.Empty, strAmr, amrTime);//发送协议，如果chengg，带着服务器处理结果回来
    }
    void OnClickChangeTextSign(GameObject go)//修改签名，先检查签名再发送协议
    {
        // Validation order: empty input, then input equal to the hero name, then any
        // nickname-filter entry found as a substring. The first failure shows its error and stops.
        string strSignName = newSign.value;
        if (string.IsNullOrEmpty(strSignName))
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("satic.sign.changeNothing"), string.Empty);
            return;
        }
        if (strSignName == HeroData.Instance.HeroName)
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.sign.changeSame"), string.Empty);
            return;
        }
        List<string> filters = ConfigInstance.Instance().GetAllNickNameFilter();
        foreach(string text in filters)
        {
            if (strSignName.IndexOf(text) > -1)
            {
                GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.sign.changeIllegal"), string.Empty);
                return;
            }
        }
        // Passing validation only opens a confirmation dialog; the request itself is sent from
        // OnConfirmChangeTextSign.
        GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, true,
            LanguageManager.Instance.GetTextByIdWithArgs("static.sign.confirm", strSignName),
            LanguageManager.Instance.GetTextById("static.cancel"),
            LanguageManager.Instance.GetTextById("static.sure"),
            OnConfirmChangeTextSign,
            string.Empty);
    }
    private void OnConfirmChangeTextSign(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        // The dialog closes for any button, but only RIGHT sends. The value is read from newSign
        // again here, not the string checked earlier.
        GameSceneController.Instance.CloseModalDialog(anchorlayer);
        if (idx == ENModalButtonIndex.RIGHT)
        {
            string strSignName = string.Empty;
            if (newSign != null)
            {
                strSignName = newSign.value;
            }
            string strAmr = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_VoiceSignature);//不改变amr文本，把之前的传上去
            uint amrTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_VoiceSignatureLength);
            GSNetManager.Instance.SendCGChangeSignatureReq(strSignName, strAmr, amrTime);
        }
    }
    void OnClickModifyVoiceSign(GameObject go)//点击语音切换
    {
        if (voiceObj == null)//如果没切换过
        {
            voiceObj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_054LiuYan)) as GameObject;
            GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, voiceObj);
        }
        signLink = voiceObj.GetComponent<SpriteLink>();
        signLink.GetTransform("voice").gameObject.SetActive(true);
        signLink.GetTransform("text").gameObject.SetActive(false);
		
        // The recording animations and the time label are reset each time voice mode opens.
        signLink.GetPackedSprite("anim01").gameObject.SetActive(false);
        signLink.GetPackedSprite("anim02").gameObject.SetActive(false);
        signLink.GetSpriteText("time").text = string.Empty;
        //绑定关闭窗口按钮
        UIButton btn = signLink.GetButton("close");
        UIButtonMessage uiBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMsg.functionName = "OnCloseVoiceObj";
        uiBtnMsg.target = gameObject;
        //设置Title&btn
        LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("title"), "static.sign.modifyTitle", null);
        LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("resetBtn"), "static.sign.reset", null);
        LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("voiceBtn"), "static.sign.voiceBtn", null);

        //邦定重置按钮
        btn = signLink.GetButton("reset");
        uiBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMsg.functionName = "OnClickResetVoiceSign";
        uiBtnMsg.target = gameObject;
		string str = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer( ERoleStringVars.RV_STR_VoiceSignature ); 
		uint amrTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_VoiceSignatureLength);
		
		// Reset stays enabled when either a file name or a nonzero length exists, matching the
		// presence test in Refresh.
		if (string.IsNullOrEmpty(str) && amrTime <= 0)//如果没有语音签名
		{
			btn.isEnabled = false;
		}else
		{
			btn.isEnabled = true;
		}

        //邦定Voice按钮
        btn = signLink.GetButton("voice");
        // onPress is assigned, not added, so reopening voice mode replaces the handler instead of
        // stacking a second one.
        UIEventListener lsn = UIEventListener.Get(btn.gameObject);
        lsn.onPress = OnPressVoiceBtn;//按下按钮触发
    }
    /// <summary>
    /// 参数1是谁触发的，参数2是true代表按下false代表弹起：
    /// </summary>
    /// <param name="go"></param>
    /// <param name="isPressed"></param>
    protected void OnPressVoiceBtn(GameObject go, bool isPressed)//按下录制
    {
        Debug.LogError("Press VoiceBtn,the state is :" + isPressed + "the obj is :" + go);
        // During the 0.5 s delay after release, isRecording is still true, so a new press does
        // nothing and the pending StopRecord ends the recording.
        if (isPressed)//true
        {
            StartRecord();
        }
        else
        {
            StartCoroutine(WaitAndStopRecord(0.5f));//false的话松开后继续录制0.5s
        }

    }
    /// <summary>
    /// As a coroutine of this component, it stops if the GameObject is disabled or destroyed before
    /// the wait ends.
    /// </summary>
    IEnumerator WaitAndStopRecord(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        StopRecord();
    }
    void StartRecord()//开始
    {
        if (!isRecording && signLink != null)//如果没有录制
        {
            isRecording = true;
            LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("voiceBtn"), "static.sign.loosen", null);
            signLink.GetPackedSprite("anim01").gameObject.SetActive(true);
            signLink.GetPackedSprite("anim02").gameObject.SetActive(true);
			// The same per-role AV folder used by Refresh and playback, created if absent.
			string filepath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            string audioFileName = Consts.AU_TemporaryFile;
			Debug.Log("the audioFileName is "+audioFileName);
			string savePath = filepath + "/" + audioFileName;
				
            // The native recorder starts only on iPhone and Android; on other platforms only the
            // button text and animations change.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                NativeInterface.AVAudioRecorderIphone_Wrapper(filepath, audioFileName);
            }
        }
    }
    void StopRecord()//停止
    {
        if (isRecording && signLink != null)//如果正在录制
        {
            isRecording = false;
            signLink.GetPackedSprite("anim01").gameObject.SetActive(false);
            signLink.GetPackedSprite("anim02").gameObject.SetActive(false);
            LanguageManager.Instance.SetSpriteTextWithStringId(signLink.GetSpriteText("voiceBtn"), "static.sign.voiceBtn", null);
            // Stop and send both take the role ID; send also passes the voice signature download
            // type, the same type Refresh downloads with.
            NativeInterface.AVAudioRecorderStop_Wrapper((int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId));
            NativeInterface.AVAudioRecorderSend_Wrapper((int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId), (int)EDownLoadType.EDownLoadType_VoiceSignature);
        }
    }
    void OnClickResetVoiceSign(GameObject go)
    {
        // Clears only the voice part: the current text signature is resent with an empty file name
        // and zero length.
        string strSign = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_TextSignature);
        GSNetManager.Instance.SendCGChangeSignatureReq(strSign, string.Empty, 0);
    }
    void OnClickPlayVoiceSign(GameObject go)//点击文本后播放语音
    {
        if (isPlaying || spriteLink == null)
        {
            return;
        }
        isPlaying = true;
        spriteLink.GetPackedSprite("voiceAnim").gameObject.SetActive(true);
        string amrFileName = HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_VoiceSignature);
        uint audioTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_VoiceSignatureLength);
        // Same data path + role ID + "/AV" location that Refresh downloads into.
        string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
		string savePath = amrFilePath+"/"+ amrFileName;
        // Native playback runs only on iPhone and Android, but the wait below runs on every
        // platform.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            NativeInterface.AVAudioRecorderPlay_Wrapper(savePath);
        }
        // The wait lasts the stored signature length in seconds; for example, 7 keeps the
        // animation and isPlaying on for 7 seconds.
        StartCoroutine(WaitAndDealRecorder(audioTime));
    }
    IEnumerator WaitAndDealRecorder(uint waitTime)
    {
        float duration = waitTime;
		yield return new WaitForSeconds(duration);
        // Music volume is restored to SoundManager.MUSIC_VOLUME once the wait ends.
        SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME, true);
		isPlaying = false;
		Debug.Log("play is over....");
		SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME, true);
        
        if (spriteLink != null)
        {
            spriteLink.GetPackedSprite("voiceAnim").gameObject.SetActive(false);
		}
       
        string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
		// After playback, files in the AV folder with a ".wav" extension are deleted, and other
		// files are kept.
		DirectoryInfo di = new DirectoryInfo(amrFilePath);
		FileInfo[] fi = di.GetFiles();
		if (fi.Length != 0)
		{
			foreach (FileInfo file in fi)
            {//生成文件后删掉文件，所以是wav
				if (file.Extension == ".wav")
				file.Delete();
			}	
		}
    }
    void OnCloseVoiceObj(GameObject go)
    {
	    // Closes the modal on the GS_UI_MODULE anchor, the layer both signature modes open
	    // voiceObj on.
	    GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
