/*
 * Drives the system settings panel: Start finds buttons and toggles through the attached
 * SpriteLink, wires button clicks by method name through UIButtonMessage and toggle changes
 * through EventDelegate, then loads saved sound, music and interaction settings into the toggles.
 * Toggle handlers write straight back to SystemConfigSave, so the checkboxes and the saved
 * settings stay in step. Buttons open modal dialogs, submit an invite code to the server, share,
 * or log out along a path chosen by client type. The invite dialog must be opened before its
 * exchange button is pressed, because opening it is what captures codeLabel.
 */
using UnityEngine;
using ProtoBuf;
using protocol;
using data;

public class SystemConfigPanel : MonoBehaviour {
	/// <summary>
	/// Cached in Start; every handler reads its widgets through it, so no handler may run before
	/// Start.
	/// </summary>
	private SpriteLink spriteLink;
	private UISlider slider;
	/// <summary>
	/// Label of the invite dialog's code input, captured when that dialog opens and read when its
	/// exchange button is pressed.
	/// </summary>
	private UILabel codeLabel;

	// ----------------------------------------------------------------------------
	private void Start() {

        spriteLink = gameObject.GetComponent<SpriteLink>();

        //------------------------------------------------------
        UIButton btn = spriteLink.GetButton("btnClose");
        // UIButtonMessage calls the method named in functionName on target by name, so renaming a
        // handler silently stops its clicks without a compile error.
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClose";
        btnMsg.target = gameObject;

        //------------------------------------------------------
        btn = spriteLink.GetButton("btnHelp");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnHelp";
        btnMsg.target = gameObject;

        //------------------------------------------------------
        btn = spriteLink.GetButton("tongping");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickChangeOtherPlayerNum";
        btnMsg.target = gameObject;

        //------------------------------------------------------

        // 添加邀请码按钮
        UIButton inviteCode = spriteLink.GetButton("invite");
        UIButtonMessage inviteBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(inviteCode.gameObject);
        inviteBtnMessage.target = gameObject;
        inviteBtnMessage.functionName = "OnClickInviteCode";

        // Runs right after the invite button is wired, so the button starts disabled if the reward
        // has already been taken.
        RefreshInviteBtn();

		// 添加分享按钮
        UIButton shareCode = spriteLink.GetButton("share");
        UIButtonMessage shareBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(shareCode.gameObject);
        shareBtnMessage.target = gameObject;
        shareBtnMessage.functionName = "OnClickShare";

        // 默认不开放分享功能
        if ((int)ConfigInstance.Instance().GetConstantFloatValue(1200u) == 0) {
            spriteLink.GetButton("share").gameObject.SetActive(false);
        }
        
        //-------------------------------------------------------
        btn = spriteLink.GetButton("logOutBtn");
        // When logout is unsupported the button is hidden and no click handler is attached.
        if (!NdInterface.Instance().IsSupportLogout) {
            btn.gameObject.SetActive(false);
        } else {
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            btnMsg.functionName = "OnClickLogOut";
            btnMsg.target = gameObject;
        }

        //------------------------------------------------------
        btn = spriteLink.GetButton("cdKey");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickCDKey";
        btnMsg.target = gameObject;

        //------------------------------------------------------
        UIToggle cbtn = spriteLink.GetCheckBox("set");
        // data tags the two tab toggles, 0 for the settings page and 1 for the account page;
        // OnToggleChange reads it to pick which child to show or hide.
        cbtn.data = 0;
        EventDelegate.Add(cbtn.onChange, OnToggleChange);

        cbtn = spriteLink.GetCheckBox("account");
        cbtn.data = 1;
        EventDelegate.Add(cbtn.onChange, OnToggleChange);

        //------------------------------------------------------
        cbtn = spriteLink.GetCheckBox("jiaohu");
        EventDelegate.Add(cbtn.onChange, OnJiaoHuSwitchChange);
        cbtn = spriteLink.GetCheckBox("ChkMusic");
        EventDelegate.Add(cbtn.onChange, OnMusicActivate);
        cbtn = spriteLink.GetCheckBox("ChkSound");
        EventDelegate.Add(cbtn.onChange, OnSoundActivate);

        // Runs after every handler is attached, copying the saved values into the three
        // checkboxes.
        Init();

        NativeInterface.UMengEndPage_Wrapper(Consts.UMengPage_System_Config);
	}

	public void RefreshInviteBtn()
	{
		UIButton btn = this.spriteLink.GetButton("invite");
		// The button is disabled when the reward flag is nonzero and enabled only when it is 0.
		btn.isEnabled = !(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer((ERoleIntVars.RV_INT_InviteRewardGot))!=0);
	}

	void OnClickInviteCode()
	{
		// Both dialog buttons target this panel rather than the dialog, so their handlers run here
		// and use this panel's state.
		GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, Consts.GamePrefabPath + Consts.GM_010SheZhi_YaoQingMa);
		SpriteLink sprite = go.GetComponent<SpriteLink>();
		
		UIButtonMessage cancelMessage = UIButtonMessage.AttachUIButtonMessageForGO(sprite.GetButton("closeBtn").gameObject);
		cancelMessage.target = gameObject;
		cancelMessage.functionName = "OnClickCloseModal";

        UIButtonMessage confirmMessage = UIButtonMessage.AttachUIButtonMessageForGO(sprite.GetButton("exchange").gameObject);
		confirmMessage.target = gameObject;
		confirmMessage.functionName = "OnClickGetInviteReward";

		UIInput field = sprite.GetTextField("code");
		// Kept so OnClickGetInviteReward can read the typed code after the dialog is gone.
		codeLabel = field.label;
	}

	void OnClickGetInviteReward()
	{
		// The dialog closes before any check, so an empty or rejected code still closes it and the
		// user must reopen it to retry.
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE );
		if(string.IsNullOrEmpty(codeLabel.text)){
			return;
		}
		string code = codeLabel.text;

		// Only ASCII digits and letters pass. For "Ab3" every character falls in 0-9, A-Z or a-z;
		// for "a-1" the '-' is below '0' and the warning shows. Any character above 'z', including
		// non-ASCII text, is rejected too.
		for(int i=0;i<code.Length;i++){
			if( code[i] < '0' || ( code[i] >'9'&&code[i]<'A')  || (code[i]>'Z'&&code[i]<'a') || code[i]>'z')
			{
				GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("invite.code.warn"), string.Empty);
				return ;
			}
		}



		// The code goes out in a CD-key gift request; cd_type marks it as an invite code rather
		// than an ordinary key.
		CGGetCdKeyGiftReq invitReq = new CGGetCdKeyGiftReq();
		invitReq.cd_key = code;
        invitReq.cd_type = (uint)ECdKeyType.ECKT_INVITE_CD_KEY; // 邀请码类型
		GSNetManager.Instance.SendData("protocol.CGGetCdKeyGiftReq",invitReq);
	}

	void OnClickShare(){
        // The share text is filled with the current server name and the role's own invite code.
        string content = LanguageManager.Instance.GetTextByIdWithArgs("static.share.content", StoredData.Instance().NowServerName, HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer( ERoleStringVars.RV_STR_InviteCode));
        string imgUrl = "http://203.0.113.10/wqcjh/logo.png";

        string url = "";
        // For this client type the URL template id is parsed from the stored client type string;
        // uint.Parse throws if that stored value is missing or not a number.
        if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod) {
            url = ConfigInstance.Instance().GetUrlTemplate(uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_ClientType))).shareUrl;
        } else {
            url = ConfigInstance.Instance().GetUrlTemplate((uint)Consts.CLIENTTYPE).shareUrl;
        }
        NativeInterface.ShareWeChat_Wrapper(content, string.Empty, imgUrl, url);

	}

	void OnClickCloseModal()
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE );
	}

	void OnClickChangeOtherPlayerNum() {
        // A fresh copy of the prefab is made on each click and handed to the modal display.
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_010SheZhi_Res)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
    }

    void OnClickLogOut()
    {
        // Exactly one logout call runs, chosen by the client type; any type not matched falls
        // through to UIHelper.LogOutHandleEvents.
        if (Consts.CLIENTTYPE == EClientType.ClientType_LianXiang_Android
            || Consts.CLIENTTYPE == EClientType.ClientType_91Android
            )
        {
            NativeInterface.Logout91_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
        {
            PPInit.Instance().PPLogout();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui_IOS )
        {
			NativeInterface.LogOutTB_Wrapper();
		}
        else if (Consts.CLIENTTYPE == EClientType.ClientType_FastUse_IOS)
        {
            NativeInterface.LogOutKY_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_UC_Android)
        {
            // If the instance is null this branch does nothing, and the generic logout is not used
            // as a fallback.
            if (UCInit.Instance() != null)
            {
                UCInit.Instance().UCLogout();
            }
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_DJ_IOS )
        {
			NativeInterface.LogoutDJ_Wrapper();
		}

		else if (Consts.CLIENTTYPE == EClientType.ClientType_360_Android )
		{
			NativeInterface.Logout360_Wrapper();
		}
        else if (Consts.CLIENTTYPE == EClientType.ClientType_Itools_IOS)
        {
            NativeInterface.LogOutItools_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_I4_IOS)
        {
            NativeInterface.LogOutI4_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_DJ_Android)
        {
            DownjoySDKInit.Instance.LogOutDJ();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_XY_IOS)
        {
            NativeInterface.LogOutXY_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_YmAppStore_IOS)
        {
            NativeInterface.LogOutYmAppStore_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod)
        {
            NativeInterface.LogOutYmAndroid_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_4399_Android)
        {
            NativeInterface.LogOut4399_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_Vivo_Android)
        {
            NativeInterface.LogOutVivoAndroid_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_MeiZu_Android)
        {
            NativeInterface.LogOutMeiZuAndroid_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_37_Android)
        {
            NativeInterface.LogOut37Android_Wrapper();
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_AnZhi_Android)
        {
            NativeInterface.LogOutAnZhiAndroid_Wrapper();
        }
        else
        {
        	UIHelper.LogOutHandleEvents();
        }
    }

    void OnClickCDKey() {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_010SheZhi_Res02)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
    }

    void OnToggleChange(object isActive) {
        UIToggle toggle = UIToggle.current;

        // data was set to 0 or 1 in Start; 0 selects the settings child and any other value the
        // account child.
        int index = (int)toggle.data;
        GameObject child = null;
        if (index == 0) {
            child = spriteLink.GetTransform("set").gameObject;
        } else {
            child = spriteLink.GetTransform("account").gameObject;
        }
        // The onChange argument carries the toggle's new state, so each child shows only while its
        // tab is checked.
        child.SetActive((bool)isActive);

    }

    // ----------------------------------------------------------------------------
    void OnDestroy() {
        // Skips the native call when the object is torn down outside play mode.
        if (!Application.isPlaying) {
            return;
        }

        NativeInterface.UMengEndPage_Wrapper(Consts.UMengPage_System_Config);
    }

    // ----------------------------------------------------------------------------
    void Init() {
        // Checkbox states come from SystemConfigSave, the same store the change handlers write to.
        spriteLink.GetCheckBox("ChkSound").value = SystemConfigSave.Instance().IsSoundOn;
        spriteLink.GetCheckBox("ChkMusic").value = SystemConfigSave.Instance().IsMusicOn;
        spriteLink.GetCheckBox("jiaohu").value = SystemConfigSave.Instance().isJiaoHuOn;

    }

    // ----------------------------------------------------------------------------
    void OnSoundActivate(object obj) {
        // The toggle state arrives boxed as object and is unboxed to bool before saving.
        SystemConfigSave.Instance().IsSoundOn = (bool)obj;
    }

    // ----------------------------------------------------------------------------
    void OnMusicActivate(object obj) {
        SystemConfigSave.Instance().IsMusicOn = (bool)obj;
    }

    void OnJiaoHuSwitchChange(object obj) {
        SystemConfigSave.Instance().isJiaoHuOn = (bool)obj;
        // The map controller may not exist yet; then only the saved value changes.
        if (MapController.Instance != null) {
            MapController.Instance.SwitchCheckRoleInfo = (bool)obj;
        }
    }

    // ----------------------------------------------------------------------------
    void OnAniActivate() {
        
    }

    // ----------------------------------------------------------------------------
    void OnClose() {
        // Closing destroys whatever sits in the UI module anchor of the map camera layer, which is
        // where this panel is shown.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnHelp() {

        GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu) ;



    }

    void OnClickResetConsumePrompt() {

        // Shows a confirm dialog whose result is delivered to OnClickResetConsumePromptBtn.
        GameSceneController.Instance.ShowModalDialog( GameSceneController.ANCHOR_LAYER.GS_UI_MODULE ,
                                                                        true , 
                                                                        LanguageManager.Instance.GetTextById( "system.static.ts" ) , 
                                                                        LanguageManager.Instance.GetTextById("static.cancel") , 
                                                                        LanguageManager.Instance.GetTextById("static.sure"),
                                                                        OnClickResetConsumePromptBtn, 
                                                                        string.Empty);
    }

    void OnClickResetConsumePromptBtn(GameSceneController.ANCHOR_LAYER anchorIdx, ENModalButtonIndex btnIdx) {

        // Only the RIGHT button resets the remind settings; any other button closes the dialog
        // without changes.
        if (btnIdx == ENModalButtonIndex.RIGHT) {
            SystemConfigSave.Instance().ResetRemindConfig();
        }

        // The dialog is closed on the anchor passed back by the callback, whichever button was
        // pressed.
        GameSceneController.Instance.CloseModalDialog(anchorIdx);
    }

    void OnClickBBS(GameObject go) {
		// Opens the forum page through the native URL wrapper.
		NativeInterface.OpenURL_Wrapper( "http://bbs.studio.example/forum-thjh-1.html" );
    }
}
