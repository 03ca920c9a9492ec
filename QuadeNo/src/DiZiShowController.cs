/*
 * Shows a warrior just obtained from a summon: its name, image, quality frame, price and five
 * stats, plus either an upgrade star animation or the recruit-again button with its cost. SetInfo
 * or SetInfoWhenGotSoul must store the item id, upgrade flag and summon type before OnStart reads
 * them. OnStart goes from the item config to the warrior config to the fight animation config, and
 * reads stats and price from the owned card in the warrior bag. Awake sets the static instance and
 * OnDestroyCallBack clears it. Both close buttons advance a running help step.
 */
using System.Collections.Generic;
using UnityEngine;
using data;

/// <summary>
/// Shows a newly gained warrior: name, image, stats, price, star animation when upgraded, or the
/// recruit-again button and its cost.
/// </summary>
public class DiZiShowController : IPanelBase
{
	/// <summary>
	/// Item template id of the shown card. It is the key for the bag lookup in OnStart and is also
	/// stored as the check button's data.
	/// </summary>
	private uint itemId = 0;
	
	/// <summary>
	/// True hides the recruit-again group and instead shows the star animation.
	/// </summary>
	private bool isUp = false;
	/// <summary>
	/// Zero hides the recruit-again controls, 3 selects the gold-cost path, and the value is passed
	/// back to InnPanel.SummonOnce on recruit-again.
	/// </summary>
	private uint lastSummonType;
	private SpriteLink spriteLink;
	private static DiZiShowController instance;
	/// <summary>
	/// Set in OnStart and read again by SetUpgradeStarAnim, so the star callback depends on OnStart
	/// having run first.
	/// </summary>
	private WrapWarrior ww;

	/// <summary>
	/// Set only by SetInfoWhenGotSoul; when true, OnStart shows warriorSouls.num and starts the
	/// soul tweens.
	/// </summary>
	private bool hasChangeToSoul = false;
	private PBTemplateItemLootAward warriorSouls;

	public DiZiShowController()
	{
		
	}
	
	public static DiZiShowController Instance
	{
		get
		{
			return instance;
		}
	}

	/// <summary>
	/// Must be called before OnStart, which reads itemId, isUp and lastSummonType; a summon type of
	/// 0 hides the recruit-again controls.
	/// </summary>
	public void SetInfo(uint _id, bool _isUp, uint _lastSummonType = 0)
	{
		itemId = _id;
		isUp = _isUp;
		lastSummonType = _lastSummonType;
	}
	
	/// <summary>
	/// Used when the warrior came as souls: itemId becomes the item's EqualityFlag and the soul
	/// count is shown in OnStart. If the item config is missing, itemId is left unchanged.
	/// </summary>
	public void SetInfoWhenGotSoul(PBTemplateItemLootAward _warriorSouls, uint _lastSummonType)
	{
		warriorSouls = _warriorSouls;
		hasChangeToSoul = true;
		lastSummonType = _lastSummonType;
		// The template id of the soul award is looked up as an item, and that item's EqualityFlag
		// becomes the card id that OnStart displays.
		ItemBase warrior = ConfigInstance.Instance().GetItem(warriorSouls.template_id);
		if(warrior == null)
		{
			return;
		}
		itemId = warrior.EqualityFlag;
	}

	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
	}
	
	protected override void OnStart()
	{
		// Each of the three config results is used without a check, so itemId must name an item
		// whose SublistID and fightAnimId are both configured.
		ItemBase item = ConfigInstance.Instance ().GetItem (itemId);
        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        FightAnimaBase fightanim = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
		//弟子
		TweenPosition tweenPos = spriteLink.GetTransform ("dizi").GetComponent<TweenPosition> ();
		tweenPos.startEventReceiver = this.gameObject;
		// The birth sound clip rides in the tween's data and is played when the slide-in starts.
		tweenPos.callWhenStarted = "PlayWarriorBorthClip";
		tweenPos.data = fightanim.m_BorthClip;
		
		// The card is fetched from the warrior card bag by the same itemId; price, the five stats
		// and the star count all come from this object.
		ww = HeroData.Instance.GetBagByType((EBagType)EBagType.BagType_WarriorCards).GetWrapWarrior(itemId);
		
		// This label is cleared on every path except summon type 3 with a positive draw count.
		UILabel needTime = spriteLink.GetSpriteText("needTimesPurple");
		if(isUp)
		{
			spriteLink.GetTransform("recurit").gameObject.SetActive(false);
			
			//星星动画
			Transform starParTrans = spriteLink.GetTransform("star");
			TweenScale starParTweenScale = starParTrans.GetComponent<TweenScale>();
			starParTweenScale.eventReceiver = gameObject;
			// Stars are built only after the star container's scale tween ends.
			starParTweenScale.callWhenFinished = "SetUpgradeStarAnim";
		}
		else
		{
			spriteLink.GetTransform("upgrade").gameObject.SetActive(false);
			spriteLink.GetTransform("star").gameObject.SetActive(false);
			UIButton reSummonBtn = spriteLink.GetButton("reSummon");
			TweenScale scaleTween = reSummonBtn.GetComponent<TweenScale>();
			scaleTween.enabled = true;
			// A nonzero summon type only wires the click handler; with zero, the button, the gold
			// group and the draw-count label are all hidden.
			if(lastSummonType != 0)
			{
				//再抽一次
				UIButtonMessage reSummonMsg = UIButtonMessage.AttachUIButtonMessageForGO(reSummonBtn.gameObject);
				reSummonMsg.target = gameObject;
				reSummonMsg.functionName = "OnClickReSummon";
			}
			else
			{
				needTime.text = string.Empty;
				reSummonBtn.gameObject.SetActive(false);
				spriteLink.GetTransform("gold").gameObject.SetActive(false);
			}
		}
		
		UILabel name = spriteLink.GetSpriteText("name");
		// The quality color string opens an NGUI color tag, and "[-]" closes it after the name.
		LanguageManager.Instance.SetSpriteText(name,Consts.ItemQualityColorStr[(EItemQuality)((int)(item.Quality))]+item.m_ItemName+"[-]");
		
		//图片
		UISprite image = spriteLink.GetPackedSprite("image");
		WarriorDynAtlasManager.Instance.SetSprite(image, fightanim.m_ImageAtlasPath, fightanim.m_ImageSpriteName);

		UISprite quality = spriteLink.GetPackedSprite("quality");
		UIHelper.SetJiaYiBingDingByQuality(quality, item.Quality);
		
		// The name variable is reused here, so from this point on it holds the price label and
		// then each stat label.
		name = spriteLink.GetSpriteText("price");
		name.text = string.Empty + ww.GetPrice();
		
		//属性
		Dictionary<int,EWarriorIntProps> dic = new Dictionary<int,EWarriorIntProps>();
		// Maps label position to stat, so prop label 0 shows outer power and label 4 shows blood.
		// The label array must have at most five entries because only keys 0 to 4 exist.
		dic[0] = EWarriorIntProps.WarriorIntProps_OutterPower;
		dic[1] = EWarriorIntProps.WarriorIntProps_InnerPower;
		dic[2] = EWarriorIntProps.WarriorIntProps_AgilityPower;
		dic[3] = EWarriorIntProps.WarriorIntProps_StaminaPower;
		dic[4] = EWarriorIntProps.WarriorIntProps_Blood;
		
		UILabel[] propArr = spriteLink.GetLableArr("prop");
		for(int i=0;i<propArr.Length;++i)
		{
			name = propArr[i];
			string text = string.Empty;
			text += LanguageManager.Instance.GetTextById(string.Empty + dic[i]) + " :  ";
		    uint propValue = ww.warrior.GetIntProp(dic[i]);

		    text += propValue.ToString();
		    LanguageManager.Instance.SetSpriteText(name,text);
		}
		
		UIButton btn = spriteLink.GetButton("closeBtn");
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickCloseGotCard";
		btnMsg.target = gameObject;
		
		btn = spriteLink.GetButton("checkBtn");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMsg.functionName = "OnClickCheckCard";
		btnMsg.target = gameObject;
		// OnClickCheckCard reads this value back as the card id for the detail panel.
		btnMsg.data = itemId;
		
		if(hasChangeToSoul)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("changetosoul"), "inn.hasChangeToSoul", warriorSouls.num);
			
			Transform soulAnimTran = spriteLink.GetTransform("soulAnim");
			soulAnimTran.GetComponent<TweenAlpha>().enabled = true;
			soulAnimTran.GetComponent<TweenScale>().enabled = true;
		}

		// The recruit-again cost comes from the inn entry for the last summon type and the
		// fake-random credit 1002.
		uint tmpRandomCredit = HeroData.Instance.GetFakeRandomCredit(1002);
		// If the inn or consumption entry is missing, OnStart returns here, so the cost labels
		// stay unset and the inn music does not play.
		InnTemplate inn = ConfigInstance.Instance().GetInn(lastSummonType, tmpRandomCredit);
		if(inn == null)
		{
			return;
		}

		ConsumptionTemplate ct = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig).GetConsumptionById(inn.onceCost);
		if(ct == null)
		{
			return;
		}
		
		// Summon type 3 costs gold and also shows how many more draws remain to a purple card;
		// other types cost the item 30050.
		if(isUp==false && lastSummonType==3)
		{
			// Used-credit and constant 1250 feed GetPurpleCardNeedTimes. A result of 0 clears the
			// label; any other count is shown through "inn.getPurpleInTimesShow".
			uint creditUsedSinceLastPurpleCard = HeroData.Instance.GetFakeRandomCredit(1002);
			uint curPurpleProbability = ConfigInstance.Instance().SCGetConstantValueById(1250u);
			uint needTimes = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FakeRandom) as FakeRandomConfig).GetPurpleCardNeedTimes(1002, creditUsedSinceLastPurpleCard, curPurpleProbability);
			if(needTimes <= 0)
			{
				needTime.text = string.Empty;
			}
			else
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(needTime,"inn.getPurpleInTimesShow", needTimes);
			}

			spriteLink.GetSpriteText("gold").text = string.Empty + HeroData.Instance.GetRoleGold();
			// The shown cost is the consumption's gold parameter passed through RealConsumeMoney
			// for a normal inn summon, so it can differ from the raw config value.
			spriteLink.GetSpriteText("need").text = string.Empty + HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_InnSummonNormal, EConsumptionParams.CP_Gold, ct.GetConsumptionParamByType(EConsumptionParams.CP_Gold));
		}
		else
		{
			needTime.text = string.Empty;
			
			// On this path the "gold" label shows how many of item 30050 are held, and both icons
			// switch to the same sprite at height 35.
			spriteLink.GetSpriteText("gold").text = string.Empty + HeroData.Instance.GetItem(30050);
			spriteLink.GetPackedSprite("gold").spriteName = "006Money04";
			spriteLink.GetPackedSprite("cost").spriteName = "006Money04";
			spriteLink.GetPackedSprite("gold").height = 35;
			spriteLink.GetPackedSprite("cost").height = 35;
			// The second value of the first consumption item is shown as the amount needed; with
			// no such item the label keeps its prefab text.
			PBUIntPair consumptionItem = ct.GetFirstConsumptionItem();
			if(consumptionItem == null)
			{
				return;
			}
			spriteLink.GetSpriteText("need").text = string.Empty + consumptionItem.second;
		}
		
        // Background music is turned off for the inn effect, and OnDestroyCallBack turns
        // game-scene music back on.
        AudioClip ac = ResourceLoader.LoadResourceByName(Consts.RES_NAME_MUSIC_INN, typeof(AudioClip)) as AudioClip;
        if (ac != null)
        {
            SoundManager.Instance().TurnOffMusic();
            SoundManager.Instance().PlayEffect(ac);
        }
	}
	
	protected override void OnDestroyCallBack ()
	{
		base.OnDestroyCallBack ();
		// The static instance is cleared so Instance returns null once the screen is gone.
		instance = null;
		
		SoundManager.Instance().PlayGameSceneMusic();
	}
	
	void PlayWarriorBorthClip(UITweener tween)
	{
		// tween.data was set in OnStart to the fight animation's birth clip name.
		string clip = (string)tween.data;

		SoundManager.Instance().PlaySound(clip);
	}
	
	void SetUpgradeStarAnim(UITweener tween)
	{
		Transform starParTrans = spriteLink.GetTransform("star");
		uint starNum = ww.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars);
		uint pentagramNum = 0;
		// Each shown star stands for two quality points, rounded up: quality 5 gives 3 stars, 4
		// gives 2.
		if(starNum%2 == 0)
		{
			pentagramNum = starNum/2;
		}
		else
		{
			pentagramNum = starNum/2 + 1;
		}

		// Star slots are children named Xin01, Xin02 and so on, one per star, counted from 1.
		// Three stars use Xin01 to Xin03.
		for(uint i = 1; i <= pentagramNum ; ++i)
		{
			GameObject pentaPar = starParTrans.transform.FindChild("Xin0"+i).gameObject;

			if(starNum%2 == 0)//偶数
			{
				GameObject fightStarIns = UIHelper.AddChild(pentaPar,ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateStar));
				TweenScale tweenScale = fightStarIns.transform.FindChild("X01").FindChild("Sprite").GetComponent<TweenScale>();
				// Stars appear one after another, 0.2 seconds apart.
				tweenScale.delay = (float)(i-1) * 0.2f;
				// Each star is added at 0.4 scale inside its slot.
				fightStarIns.gameObject.transform.localScale = new Vector3(0.4f, 0.4f, 1);
			}
			else //奇数
			{
				GameObject fightStarIns;
				// For odd quality the last star uses a different sprite to mark the half point.
				if(i == pentagramNum)
				{
					fightStarIns = UIHelper.AddChild(pentaPar,ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateStar));
					NGUITools.GetComponentInChildren<UISprite>((fightStarIns.transform.FindChild("X01").gameObject)).spriteName = "ZhanDou_Ani05_03";
				}
				else
				{
					fightStarIns = UIHelper.AddChild(pentaPar,ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateStar));
				}
				
				TweenScale tweenScale = fightStarIns.transform.FindChild("X01").FindChild("Sprite").GetComponent<TweenScale>();
				tweenScale.delay = (float)(i-1) * 0.2f;
				fightStarIns.gameObject.transform.localScale = new Vector3(0.4f, 0.4f, 1);
			}
		}
	}

	
	private void OnClickCloseGotCard(GameObject go)
	{
		GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_PARENT,(uint)SceneDefine.EGameUIIndex.DIZISHOW);
		// During help, an animation-end condition finishes the current step and then triggers the
		// next one. The screen is destroyed first either way.
		if(HelpManager.Instance() != null && HelpManager.Instance().IsInHelp())
		{
			HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
			condition.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
			HelpManager.Instance().OnFinishStepTrigger(condition);
			HelpManager.Instance().OnStepTrigger(condition);
		}
	}
	
	private void OnClickCheckCard(GameObject go)
	{
		GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_PARENT,(uint)SceneDefine.EGameUIIndex.DIZISHOW);
		
		if(HelpManager.Instance() != null && HelpManager.Instance().IsInHelp())
		{
			HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
			condition.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
			HelpManager.Instance().OnFinishStepTrigger(condition);
			HelpManager.Instance().OnStepTrigger(condition);
		}
		
		// The warrior detail prefab is loaded; if it is missing, the card screen is already closed
		// and nothing else opens.
		GameObject acupointDetailPanel_Pb = ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_005DiZi);

		if(null == acupointDetailPanel_Pb)
		{
			Debug.LogError("Prefab not found!");
			return ;
		}
		
		UIButtonMessage btnMessage = go.GetComponent<UIButtonMessage>();
		// The card's template id was stored in the button data in OnStart.
		uint cardId = (uint)btnMessage.data;
		
        GameObject acupointDetailPanel_GO = GameObject.Instantiate(acupointDetailPanel_Pb) as GameObject;
        WarriorDetailPanel wdp = acupointDetailPanel_GO.GetComponent<WarriorDetailPanel>();
        // The template id must be set before ShowGO so the detail panel opens on this card.
        wdp.WarriorTemplateId = cardId;
        GameSceneController.Instance.ShowGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_PARENT,(uint)SceneDefine.EGameUIIndex.WAR_DETAIL,acupointDetailPanel_GO);
	}
	
	/// <summary>
	/// Closes the screen first, then asks InnPanel to summon once more with the same type; if
	/// InnPanel is not open, no summon is made.
	/// </summary>
	private void OnClickReSummon()
	{
		GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_PARENT,(uint)SceneDefine.EGameUIIndex.DIZISHOW);
		if(InnPanel.Instance == null)
		{
			return;
		}
		InnPanel.Instance.SummonOnce(lastSummonType);
	}
	
	protected override void OnUpdate ()
	{
		base.OnUpdate ();
	}
	
	public override void Refresh()
	{
		base.Refresh();
	}
}
