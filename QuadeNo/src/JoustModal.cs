/*
 * Drives a pre-fight joust dialog. Awake wires the close button, reads the all-out gold cost from
 * config and clears the opponent labels. Start then pulls the opponent data from FightController
 * and fills the dialog. Filling it also wires the all-out and normal buttons, whose handlers start
 * a JoustFight with a true or false flag and close the dialog. needGold links the cost text to the
 * gold check done on click.
 */
using UnityEngine;

public class JoustModal : MonoBehaviour {
	SpriteLink spriteLink;
	protocol.GCAddJoustRoleNtf joustData;
	/// <summary>
	/// Gold cost of an all-out fight; it keeps its default of 0 if Awake returns before reading the
	/// consumption config.
	/// </summary>
	uint needGold;
	// Use this for initialization
	void Awake () {
		spriteLink = gameObject.GetComponent<SpriteLink>();
		UIButton closeBtn = spriteLink.GetButton("closeBtn");
		UIButtonMessage closeBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
		closeBtnMsg.functionName = "OnClickCloseBtn";
		closeBtnMsg.target = gameObject;

		//get need gold
		uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(709);
		// A constant yields a consumption id. Only its first parameter is used, and it must be a
		// gold pair whose second value is the amount.
		ConsumptionTemplate con = ConfigInstance.Instance().GetConsumption(consumptionId);
		if(con == null) {
			return;
		}
		data.PBUIntPair pair = con.GetFirstConsumptionParam();
		if(pair == null) {
			Debug.LogError("All out consumption cant get param!");
			return;	
		}
		if(pair.first != (uint)data.EConsumptionParams.CP_Gold) {
			Debug.LogError("Need param is not gold!!!");
			return;
		}
		needGold = pair.second;
		spriteLink.GetSpriteText("name").text = string.Empty;
		spriteLink.GetSpriteText("worth").text = string.Empty;
		spriteLink.GetSpriteText("allOutDesc").text = string.Empty;
		spriteLink.GetSpriteText("winDesc").text = string.Empty;
		// The player's own worth is the price of their current formation, shown beside the
		// opponent's worth.
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("myWorth"), HeroData.Instance.GetFormation().GetPrice().ToString());
	}
	void Start() {
		if(FightController.Instance == null) {
			Debug.LogError("Fight controller not found!");
			return;
		}
		joustData = FightController.Instance.JoustRole;
		// The fight buttons are wired only inside OnGotPlayerBaseInfo, so they get no messages if
		// role_base is null or the role config lookup fails.
		OnGotPlayerBaseInfo(joustData.role_base);
	}
	void OnGotPlayerBaseInfo(data.PBRoleBaseInfo info) {
		if(info == null) {
			return;
		}
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Utility.GetStringFromUnicode(info.nick));
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("worth"), info.price.ToString());
		uint myWorth = HeroData.Instance.GetFormation().GetPrice();
		uint heroWorth = info.price;

		// The default portrait is the player's own role image, chosen by the hero's job, gender
		// and level. A non-empty opponent icon URL then replaces it asynchronously.
		RoleBase baseData = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Job), HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Gender), HeroData.Instance.HeroLevel));
		if(baseData == null) {
			Debug.LogError ("RoleBase config got failed!");
			return;
		}
		UISprite hsp = spriteLink.GetPackedSprite("image");
		IconDynAtlasManager.Instance.SetSprite(hsp, baseData.iconAtlasPath, baseData.iconSpriteName);
		string iconUrl = info.icon;
		if(!string.IsNullOrEmpty(iconUrl)) {
			// The target sprite is passed as the state object, and OnImageLoaded casts it back to
			// apply the loaded atlas and sprite name.
			ImageManager.Instance.GetTexture(iconUrl, new TextureLoadedDelegate(OnImageLoaded), (object)hsp);
		}
		
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("allOutDesc"),"joust.allOutDesc",needGold);
		uint winGold = joustData.win_coin;
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("winDesc"),"joust.winDesc", winGold);
		UIButton fightBtn = spriteLink.GetButton("allOutBtn");
		UIButtonMessage fightBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(fightBtn.gameObject);
		fightBtnMsg.functionName = "OnClickAllOutFightBtn";
		fightBtnMsg.target = gameObject;
		
		fightBtn = spriteLink.GetButton("normalBtn");
		fightBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(fightBtn.gameObject);
		fightBtnMsg.functionName = "OnClickNormalFightBtn";
		fightBtnMsg.target = gameObject;
	}
	void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj) {
		UISprite utex = (UISprite)obj;
		utex.atlas = atlas;
		utex.spriteName = spriteName;
	}
	void OnClickCloseBtn(GameObject obj) {
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		
	}
	void OnClickAllOutFightBtn(GameObject obj) {
		uint haveGold = HeroData.Instance.GetRoleGold();
		// Example: with 300 gold and needGold 500, the error code is shown, no fight starts and
		// the dialog stays open.
		if(haveGold < needGold) {
			ErrorCodeController.Instance.ShowError((uint)data.ESystemMessageCodes.ROLE_GOLD_NOT_ENOUGH);
			return;
 		}
		FightController.Instance.StartFight(FightType.JoustFight, true, 0, 0, 0);
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	void OnClickNormalFightBtn(GameObject obj) {
		FightController.Instance.StartFight(FightType.JoustFight,false, 0, 0, 0);
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
}
