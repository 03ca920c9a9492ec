/*
 * Fills a modal from the new-play config entry for the hero's current level: a picture sprite, a
 * localized description and two buttons. Each button is wired by name through UIButtonMessage to a
 * private handler on this object. The goto button stores the entry's panel ID in its message data,
 * and its handler reads that ID back, closes the modal and opens that panel. Start also adds the
 * entry's button name to the hero's new-function list if it is not already there.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using data;

public class NewPlayModal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SpriteLink __spriteLink = this.gameObject.GetComponent<SpriteLink>();
		NewPlayConfig __npc = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_NewPlay)
			as NewPlayConfig;
		NewPlayTemplate __npt = __npc.GetNewPlayTemplateByLevel(HeroData.Instance.HeroLevel);
		// With no entry for this level, the method stops here, so the sprite, the text and both
		// buttons stay unset.
		if(__npt == null) {
			Debug.LogError("Npt not found!!!");
			return;
		}
		UISprite __sprite = __spriteLink.GetPackedSprite("pic");
		__sprite.spriteName = __npt.picSpriteName;

		LanguageManager.Instance.SetSpriteText(__spriteLink.GetSpriteText("desc"), __npt.desc);

		UIButton __btn = __spriteLink.GetButton("closeBtn");
		UIButtonMessage __msg = UIButtonMessage.AttachUIButtonMessageForGO(__btn.gameObject);
		__msg.functionName = "OnClickCloseNewGuide";
		__msg.target = this.gameObject;

		__btn = __spriteLink.GetButton("gotoBtn");
		__msg = UIButtonMessage.AttachUIButtonMessageForGO(__btn.gameObject);
		__msg.functionName = "OnClickGotoNewGuide";
		__msg.target = this.gameObject;
		__msg.data = __npt.openPanelID;
		List<string> __btnList = HeroData.Instance.GetNewFunBtnList();
		// An empty name or "0" means there is no button to record, and the Contains check keeps
		// the list free of duplicates.
		if(!string.IsNullOrEmpty(__npt.btnName) && __npt.btnName != "0" && !__btnList.Contains(__npt.btnName)) {
			HeroData.Instance.SetNewFunBtnListInfo(__npt.btnName);
		}
	}

	private void OnClickCloseNewGuide(GameObject go) {
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}

	private void OnClickGotoNewGuide(GameObject go) {
		UIButtonMessage __msg = go.GetComponent<UIButtonMessage>();
		// Unboxing cast: it succeeds only if the value stored in Start was boxed as a uint.
		uint __panelID = (uint)__msg.data;
		// The modal is closed first, so the new panel opens with this dialog already gone.
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		OpenPanelManager.Instance.OpenPanelByID(__panelID);
	}
}
