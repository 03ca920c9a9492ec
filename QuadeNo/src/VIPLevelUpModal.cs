/*
 * Builds a VIP level-up popup that shows the player's VIP level, a localized gift tip built from
 * that level, and a numbered list of the functions unlocked at that level. One button closes the
 * dialog on the error layer. The other removes the popup-layer object and opens the VIP panel on
 * the main UI layer. Start also puts a semi-transparent dark sprite with a collider behind the
 * dialog's content.
 */
using UnityEngine;
using data;
using System.Collections.Generic;
public class VIPLevelUpModal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SpriteLink spriteLink = gameObject.GetComponent<SpriteLink>();
		uint myVipLevel = ConfigInstance.Instance().GetMyVIPLV();
		
		// 获得vip等级真实符号
		UILabel levelTip = spriteLink.GetSpriteText("lv");
		// The level is shown as a plain number string, not through localization.
		levelTip.text = "" + myVipLevel;
		
		UILabel giftTip = spriteLink.GetSpriteText("gift");
		LanguageManager.Instance.SetSpriteTextWithStringId(giftTip, "static.vipLevelUp.tip", myVipLevel);

		UILabel tipsLabel = spriteLink.GetSpriteText("tips");
		LanguageManager.Instance.SetSpriteText(tipsLabel, GetNowVipDesc());

		UIButton okBtn = spriteLink.GetButton("okBtn");
		UIButtonMessage okBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(okBtn.gameObject);
		okBtnMsg.target = gameObject;
		okBtnMsg.functionName = "OnLevelUpGOHide";
		
		UIButton CheckVipPrivilege = spriteLink.GetButton("check");
		UIButtonMessage CheckVipPrivilegeMsg = UIButtonMessage.AttachUIButtonMessageForGO(CheckVipPrivilege.gameObject);
		CheckVipPrivilegeMsg.target = gameObject;
		CheckVipPrivilegeMsg.functionName = "OnClickCheckMyVipDesc";

		GameObject blackBloker = new GameObject("blackBloker");
		blackBloker.transform.parent = transform;
		blackBloker.transform.localPosition = Vector3.zero;
		UISprite blackSprite = blackBloker.AddComponent<UISprite>();
		// A depth of -1 draws this sprite below the dialog's other widgets.
		blackSprite.depth = -1;
		blackSprite.atlas = ResourceLoader.GetAtlas(Consts.UI01_AtlasPath);
		blackSprite.spriteName = "HeiKuai";
		blackSprite.alpha = 0.6f;
		// The rect spans -Screen.width to +Screen.width, so it is twice the screen in each axis.
		// At 1280x720 the sprite is scaled to 2560x1440.
		Rect __rect = new Rect();
		__rect.xMin = -Screen.width;
		__rect.yMin = -Screen.height;
		__rect.xMax = -__rect.xMin;
		__rect.yMax = -__rect.yMin;
		blackSprite.transform.localScale = new Vector3(__rect.width, __rect.height, 1);
		// The next line gives the collider unit size, and the transform's scale stretches it over
		// the same area as the sprite.
		GameSceneController.Instance.AddColliderToGO(blackBloker);
		(blackBloker.collider as BoxCollider).size = Vector3.one;
	}

	//获得当前VIP等级 描述
	private string GetNowVipDesc() {
		string __retStr = string.Empty;
		uint __myVipLevel = ConfigInstance.Instance().GetMyVIPLV();
		List<VIPControlNewFunction> __listFunc = ConfigInstance.Instance().GetVIPNewFunctionByLevel(__myVipLevel);
		// A missing list logs an error and returns an empty string, and an empty list also yields
		// an empty string.
		if (__listFunc == null) {
			Debug.LogError("No new funcs found at VIP level: " + __myVipLevel);
			return __retStr;
		}
		
		int __index = 1;
		string __returnLinkStr = "\n";
		for (int i = 0; i < __listFunc.Count; ++i) {
			VIPControlNewFunction __newItem = __listFunc[i];
			string __tmpStr = string.Empty;
			// Control types other than Switch or Param still get a number but no text.
			if (__newItem.m_VIPControlType == EVIPControlVarType.VCVT_Switch) {
				__tmpStr = LanguageManager.Instance.GetTextById(__newItem.m_VIPDescStringId);
			} else if (__newItem.m_VIPControlType == EVIPControlVarType.VCVT_Param) {
				__tmpStr = LanguageManager.Instance.GetTextByIdWithArgs(__newItem.m_VIPDescStringId, __newItem.m_VIPParam);
			}
			
			// Two entries A and B build "1. A\n2. B\n", and the trim below turns it into "1. A\n2.
			// B".
			__retStr += __index + ". " + __tmpStr + __returnLinkStr;
			__index++;
		}

		// The length guard skips the trim when no entries were added and the string is empty.
		if (__retStr.Length >= __returnLinkStr.Length) {
			__retStr = __retStr.Substring(0, __retStr.Length - __returnLinkStr.Length);
		}
		return __retStr;
	}
	
	

	private void OnLevelUpGOHide() {
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ERROR);
	}

	//打开VIP详情页
	private void OnClickCheckMyVipDesc() {
		// The popup-layer object is destroyed before the VIP prefab is shown on the main UI layer.
		GameSceneController.Instance.DestroyGO(0, GameSceneController.ANCHOR_LAYER.GS_POPUP);
		GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_043VIP);
	}
}
