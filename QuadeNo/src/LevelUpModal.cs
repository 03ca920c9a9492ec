/*
 * Builds the level-up popup when it starts: it shows the hero's level, the current and upcoming
 * unlock tips from the level-up tip table, and the loot tied to the level's template, then lays a
 * dimmed full-screen backdrop behind the panel. All widgets are reached by name through the
 * SpriteLink on the same object. Pressing the ok button routes to OnLevelUpGOHide, which reports
 * the level to the help system, destroys the popup and may open the new-play dialog.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;
using data;

//角色升级界面
public class LevelUpModal : MonoBehaviour {

	/// <summary>
	/// Set at the top of Start; SetRewardInfo relies on it, which holds because Start calls
	/// SetRewardInfo only after the assignment.
	/// </summary>
	private SpriteLink lvUpSpriteLink;

	void Start () {
		lvUpSpriteLink = gameObject.GetComponent<SpriteLink>();

		uint heroLv = HeroData.Instance.HeroLevel;
		UILabel nowLevel = lvUpSpriteLink.GetSpriteText("nowLevel");
		nowLevel.text = "" + heroLv;

		// Tip entry for the level just reached; its currentTips, nextTips and nextTipLevel drive
		// the text below.
		LevelUpTipBase levelTipBase = ((LevelUpTipConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_LevelUpTip)).GetLevelUpTipByLevel(heroLv);

		List<UILabel> labelList = new List<UILabel>();
		UILabel tipLabel = lvUpSpriteLink.GetSpriteText("tip01");
		labelList.Add(tipLabel);
		tipLabel.text = "";

		// Only one tip label exists, so the i < 1 bound shows at most the first current tip and
		// keeps labelList[i] in range.
		for (int i = 0; i < levelTipBase.currentTips.Count && i < 1; i++) {
			string str = LanguageManager.Instance.GetTextById(levelTipBase.currentTips[i].ToString());
			LanguageManager.Instance.SetSpriteText(labelList[i], str);
		}

		Transform nextTip = lvUpSpriteLink.GetTransform("nextTip");
		// With no next tips the block is hidden; any other count uses only the first next tip.
		if (levelTipBase.nextTips.Count <= 0) {
			nextTip.gameObject.SetActive(false);
		} else if (levelTipBase.nextTips.Count >= 1) {
			nextTip.gameObject.SetActive(true);

			string str = LanguageManager.Instance.GetTextById(levelTipBase.nextTips[0].ToString());

			// A nextTipLevel of zero gives no target level to count down to: the text goes into
			// the "other" label and the nextTip block, just activated, is hidden again.
			if (levelTipBase.nextTipLevel == 0) {
				nextTip.gameObject.SetActive(false);
				LanguageManager.Instance.SetSpriteText(lvUpSpriteLink.GetSpriteText("other"), str);
			} else {
				// Levels left until the next tip; for example nextTipLevel 10 at hero level 7
				// shows 3.
				lvUpSpriteLink.GetSpriteText("lv").text = "" + (levelTipBase.nextTipLevel - heroLv);
				LanguageManager.Instance.SetSpriteText(lvUpSpriteLink.GetSpriteText("nextTip"), str);
			}
		}

		// The level template names a loot id; when no loot is found for it the whole reward box is
		// hidden.
		uint lootID = ((LevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level)).GetLevelTemplateByLevel(heroLv).lootID;
		LootBase lootBase = ConfigInstance.Instance().GetLoot(lootID);
		if (lootBase != null) {
			SetRewardInfo(lootBase);
		} else {
			lvUpSpriteLink.GetTransform("reward").gameObject.SetActive(false);
		}

		UIButton okBtn = lvUpSpriteLink.GetButton("okBtn");
		// Clicks on the ok button send the OnLevelUpGOHide message to this object.
		UIButtonMessage msg = okBtn.gameObject.AddComponent<UIButtonMessage>();
		msg.target = gameObject;
		msg.functionName = "OnLevelUpGOHide";

		// Dark translucent sprite parented to the popup at its origin and drawn at depth -1,
		// beneath the panel's own widgets.
		GameObject blackBloker = new GameObject("blackBloker");
		blackBloker.transform.parent = transform;
		blackBloker.transform.localPosition = Vector3.zero;
		UISprite bgSprite = blackBloker.AddComponent<UISprite>();
		bgSprite.depth = -1;
		bgSprite.atlas = ResourceLoader.GetAtlas(Consts.UI01_AtlasPath);
		bgSprite.spriteName = "HeiKuai";
		bgSprite.alpha = 0.6f;
		Rect rect = new Rect();
		// The rect runs from minus to plus the screen size, so it is twice as wide and tall as the
		// screen; at 1280x720 the sprite is scaled to 2560x1440, covering the view wherever the
		// popup sits.
		rect.xMin = -Screen.width;
		rect.yMin = -Screen.height;
		rect.xMax = -rect.xMin;
		rect.yMax = -rect.yMin;
		bgSprite.transform.localScale = new Vector3(rect.width, rect.height, 1);
		// A unit-size box collider, stretched by the same scale, gives the backdrop a hit area
		// over the same region.
		GameSceneController.Instance.AddColliderToGO(blackBloker);
		((BoxCollider)blackBloker.collider).size = Vector3.one;
	}

	void OnLevelUpGOHide() {
		// The level trigger goes to the help manager first, so IsInHelp below is read after it has
		// run.
		HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
		cond.condType = HelpModuleTriggerConditionType.Cond_Level;  //升级
		cond.condValue = (int)HeroData.Instance.HeroLevel;
		HelpManager.Instance().OnModuleTrigger(cond);

		// Unity defers the destruction to the end of the frame, so the rest of this method still
		// runs.
		Destroy(gameObject);

		/// 播放新玩法~
		if (HelpManager.Instance().IsInHelp() == false) {
			// A new-play template for the current level opens the new-play dialog in the UI module
			// layer; without a template no dialog appears.
			NewPlayTemplate ct = ((NewPlayConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_NewPlay)).GetNewPlayTemplateByLevel(HeroData.Instance.HeroLevel);
			if (ct != null) {
				GameObject modal = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_026XinWanFa)) as GameObject;
				GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, modal);
			}
		}
	}

	//设置奖励框里头的物品
	private void SetRewardInfo(LootBase reward) {
		// Local copy of the loot's item counts, left empty for a null loot.
		Dictionary<uint, uint> rewards = new Dictionary<uint, uint>();
		if (reward != null ) {
			foreach(uint item in reward.allItems.Keys) {
				rewards[item] = reward.allItems[item];
			}
		}

		Transform gridTrans = lvUpSpriteLink.GetTransform("reward");
		gridTrans.gameObject.SetActive(true);
		int index = 0;
		UISprite icon, quality;
		// Every pass writes into the same Icon, Quality, Child and reward label, so the entry
		// written last is the one left on screen.
		foreach(uint item in rewards.Keys) { //作为item放进背包的，1个物品一个格子
			Transform itemTrans = gridTrans.Find("Items");
			itemTrans.gameObject.SetActive(true);

			uint itemNum = rewards[item];
			// Zero counts and items missing from the item config are skipped without being drawn.
			if (itemNum == 0) {
				continue;
			}

			ItemBase itemInfo = ConfigInstance.Instance().GetItem(item);
			if (itemInfo == null) {
				continue;
			}

			icon = gridTrans.FindChild("Icon").GetComponent<UISprite>();
			quality = gridTrans.FindChild("Quality").GetComponent<UISprite>();
			IconDynAtlasManager.Instance.SetSprite(icon, itemInfo.m_AtlasPath, itemInfo.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality(quality, itemInfo.Quality);
			// The badge is hidden first so it stays visible only for items of type 31 below, not
			// from an earlier entry.
			gridTrans.FindChild("Child").gameObject.SetActive(false);

			if (itemInfo.ItemType == 31) {
				gridTrans.FindChild("Child").gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(gridTrans.FindChild("Child/L01").GetComponent<UILabel>(), "static.hun");
			}

			// Item name wrapped in its quality color code and closed with the NGUI [-] tag, then
			// formatted with the count into the reward string.
			string itemName = Consts.ItemQualityColorStr[(EItemQuality)(itemInfo.Quality)] + itemInfo.m_ItemName + "[-]";
			LanguageManager.Instance.SetSpriteTextWithStringId(itemTrans.Find("reward").GetComponent<UILabel>(), "static.upgrade.rewardStr", itemName, itemNum);
		}

		//奖励参数，经验，金币，钻石，乐谱
		foreach(uint key in reward.allPrograms.Keys) {
			Transform itemTrans = gridTrans.Find("Items");
			itemTrans.gameObject.SetActive(true);

			// The total-recharge parameter is not shown as a reward.
			if (key == (uint)EParamAwardType.PAT_TotalRecharge) {
				continue;
			}

			icon = gridTrans.FindChild("Icon").GetComponent<UISprite>();
			quality = gridTrans.FindChild("Quality").GetComponent<UISprite>();

			// Parameter rewards get an icon from their award type and a fixed quality of 1; their
			// display name is the text looked up by the enum's name.
			UIHelper.InitRewardParamSprite(icon, (EParamAwardType)key);
			UIHelper.SetQualitySpriteByQuality(quality, 1); // param奖励设置品质为1
			gridTrans.FindChild("Child").gameObject.SetActive(false);

			LanguageManager.Instance.SetSpriteTextWithStringId(itemTrans.Find("reward").GetComponent<UILabel>(), "static.upgrade.rewardStr",
			                                                   LanguageManager.Instance.GetTextById(((EParamAwardType)key).ToString()), 
			                                                   reward.allPrograms[key]);
		}
	}

}
