/*
 * A popup that lists the player's items of the type in Refine.Instance.nowRefineType and lets the
 * user pick up to Refine.Instance.MaxSelectNum of them into a dictionary owned by the caller.
 * SetInitParam must run before Start, which wires the buttons and tabs, loads the matching list
 * and hands the scroll grid a RefineBagContentProvider built around this instance. FetchObj,
 * GetContentCount, InitObj and ReleaseObj are the public row hooks. Row clicks edit the shared
 * dictionary in place, and a check button shows what recycling that item returns. Switching tabs
 * clears the picks and reloads, and closing destroys the popup and asks Refine to redraw.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class RefineBag : MonoBehaviour 
{
	/// <summary>
	/// Cached in Awake; every button, label, checkbox and scroll of this popup is looked up by name
	/// through it.
	/// </summary>
	SpriteLink spriteLink ;
	/// <summary>
	/// Slot key used for a new pick when that slot is still free; otherwise the first free key from
	/// 0 up is used.
	/// </summary>
	int nowSelectIdx;								//当前选择的要select的位置
	/// <summary>
	/// Same dictionary object the caller passed in, so every add, remove and clear here is seen by
	/// the caller. Keys are slot numbers; values are uint hero ids for cards, PBUIntPair (item id,
	/// count) for soul fragments, and WrapPBUniqueId for equips and skills.
	/// </summary>
	Dictionary<int,object> nowSelectedItems;		//当前的选择items
	ScrollList scroll;

	//备用数据，按类型分开保存
	List<uint> allUintItems;
	/// <summary>
	/// GetListData fills only the list that matches the current tab, so the other one may be null
	/// or hold an earlier tab's data.
	/// </summary>
	List<WrapPBUniqueId> allUniqueItems;

	/// <summary>
	/// Created on the first check-return click and reused after that, with its content redrawn each
	/// time.
	/// </summary>
	GameObject nowRewardGO = null;

	uint maxNum;			//data == EItemType.IT_CardFragment 的时候  ， 用来 显示 魂魄 选择数量详情界面 的 最大值
	int nowNum;				//用来记录 设置后的原 魂魄值
	UILabel numLabel;		//显示原 魂魄值的label
	int nowChangeIdx;		//可被替换的 魂魄idx


	/// <summary>
	/// Runs before Start, so the row hooks and Start can rely on spriteLink and scroll being set.
	/// </summary>
	void Awake()
	{
		spriteLink = gameObject.GetComponent<SpriteLink>();
		scroll = spriteLink.GetScroll("items");
	}

	/// <summary>
	/// Must be called before Start, because Start reads nowSelectedItems.Count through
	/// RefreshSelectedLabel.
	/// </summary>
	public void SetInitParam(int idx , Dictionary<int,object> selectedItems)
	{
		nowSelectIdx = idx;
		nowSelectedItems = selectedItems;
	}

	void Start()
	{
		UIButtonMessage tmpMsg ;
		// UIButtonMessage calls the method named in functionName on target, so these strings must
		// match method names in this class.
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickClose";
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickSure";

		// Each tab keeps its EItemType in data; OnToggleChange reads it back through
		// UIToggle.current.
		UIToggle tmpToggle = spriteLink.GetCheckBox("card");
		tmpToggle.data = EItemType.IT_Card;
		EventDelegate.Add(tmpToggle.onChange,OnToggleChange);
		tmpToggle = spriteLink.GetCheckBox("soul");
		tmpToggle.data = EItemType.IT_CardFragment;
		EventDelegate.Add(tmpToggle.onChange,OnToggleChange);
		tmpToggle = spriteLink.GetCheckBox("equip");
		tmpToggle.data = EItemType.IT_Equip;
		EventDelegate.Add(tmpToggle.onChange,OnToggleChange);
		tmpToggle = spriteLink.GetCheckBox("skill");
		tmpToggle.data = EItemType.IT_Skill;
		EventDelegate.Add(tmpToggle.onChange,OnToggleChange);

		//设置toggle
		for(int i = 0 ; i != spriteLink.radioBtns.Length ; i ++)
		{
			UIToggle tmpRadio = spriteLink.radioBtns[i].radioBtn;
			// Activates the tab whose stored type equals Refine's current type, so the open tab
			// agrees with the list loaded below; the cast relies on the data set just above.
			if( (EItemType)tmpRadio.data == Refine.Instance.nowRefineType)
			{
				tmpRadio.startsActive = true;
				tmpRadio.value = true;
			}
		}

		// The list must be loaded before the content provider is set, since row counts come from
		// it.
		GetListData();
		scroll.gridDyn.SetContentProvider(new RefineBagContentProvider(this));
		RefreshSelectedLabel();
		RefreshReturnCostLabel();
	}
	#region 判断当前类型 获取数据

	/// <summary>
	/// Picks the list by type. The as-cast gives null if Refine returns another list type; for
	/// unlisted types, or when Refine.Instance is null, both lists stay as they were.
	/// </summary>
	void GetListData()
	{
		if( Refine.Instance == null)return;
		switch(Refine.Instance.nowRefineType)
		{
		case EItemType.IT_Equip:
		case EItemType.IT_Skill:
			allUniqueItems = Refine.Instance.GetItemsListByType(Refine.Instance.nowRefineType) as List<WrapPBUniqueId>;
			break;
		case EItemType.IT_Card:
		case EItemType.IT_CardFragment:
			allUintItems = Refine.Instance.GetItemsListByType(Refine.Instance.nowRefineType) as List<uint>;
			break;
		}

	}

	#endregion
	#region ScrollList 加载

	/// <summary>
	/// Every row uses the same pooled prefab whatever idx is; ReleaseObj gives it back to the pool.
	/// </summary>
	public GameObject FetchObj( int idx )
	{
		GameObject tmpObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath+Consts.GM_073LianHua_Res);
		return tmpObj;
	}

	/// <summary>
	/// Row count is the size of the list for the current type; any other type shows no rows.
	/// </summary>
	public int GetContentCount()
	{
		switch( Refine.Instance.nowRefineType )
		{
		case EItemType.IT_Equip:
		case EItemType.IT_Skill:
			return allUniqueItems.Count;
		case EItemType.IT_Card:
		case EItemType.IT_CardFragment:
			return allUintItems.Count;
		default:
			return 0 ;
		}
	}

	/// <summary>
	/// Draws row idx and is also called again after a pick changes, to refresh its highlight. If
	/// idx is past the list or a config, warrior, equip or skill lookup fails, it returns before
	/// drawing the rest of the row.
	/// </summary>
	public void InitObj( int idx )
	{
		GameObject go = scroll.gridDyn.GetGOByIndex( idx );
		if( go == null)return;

		SpriteLink sl = go.GetComponent<SpriteLink>();

		ItemBase itemConfig = null;

		Transform karmaTransform  = sl.GetTransform("karma");
		Transform starTransform = sl.GetTransform("star");
		Transform levelTransform = sl.GetTransform("level");
		Transform selectTransform = sl.GetTransform("select");
		UILabel descLabel = sl.GetSpriteText("desc");
		UILabel levelLabel = sl.GetSpriteText("level");
		UILabel typeLabel = sl.GetSpriteText("type");
		// lastStar is the maximum star count and only decides whether the star row is shown;
		// nowStar is in half-star units, read by the loop below.
		uint lastStar = 0 ;
		uint nowStar = 0;
		uint nowLevel = 0;
		uint nowQuality = 0;




		switch( Refine.Instance.nowRefineType )
		{
		case EItemType.IT_Card:
			if( idx >= allUintItems.Count)return;
			// The same id is used both as the item config id and as the warrior id.
			uint tmpUintHeroId = allUintItems[idx];
			itemConfig = ConfigInstance.Instance().GetItem(tmpUintHeroId);
			if( itemConfig == null)return;

			//隐藏掉护心镜图标
			karmaTransform.gameObject.SetActive(false);


			//武将
			WrapWarrior w = HeroData.Instance.GetWarriorById( tmpUintHeroId );
			if( w == null )return;
			nowLevel  = w.warrior.GetIntProp( EWarriorIntProps.WarriorIntProps_Level ) ;
			// Warrior config comes from the item's SublistID; its growth trait enum name is used
			// as the string id for the description.
			WarriorBase wc = ConfigInstance.Instance().GetWarriorById( itemConfig.SublistID );
			LanguageManager.Instance.SetSpriteTextWithStringId( descLabel , ((EWarriorTraits)wc.growthTrait).ToString());
			//武将
			uint tmpWarriorStar = w.warrior.GetIntProp( EWarriorIntProps.WarriorIntProps_Stars);
			lastStar = wc.maxStar;
			nowStar = tmpWarriorStar;
			nowQuality = itemConfig.Quality;
			LanguageManager.Instance.SetSpriteTextWithStringId(typeLabel , "bag.warrior.warrior");
			break;
		// Soul fragments show no stars or level; the description shows how many the player owns.
		case EItemType.IT_CardFragment:
			if( idx >= allUintItems.Count )return;
			uint tmpUintItemId = allUintItems[idx];
			itemConfig = ConfigInstance.Instance().GetItem(tmpUintItemId);
			if( itemConfig == null )return;

			karmaTransform.gameObject.SetActive(false);

			lastStar = 0 ;
			nowStar = 0;
			nowLevel = 0;
			nowQuality = itemConfig.Quality;

			LanguageManager.Instance.SetSpriteTextWithStringId(descLabel , "static.hunpo.own" , HeroData.Instance.GetItem(tmpUintItemId));
			LanguageManager.Instance.SetSpriteTextWithStringId(typeLabel , "bag.warrior.soul");
			break;
		case EItemType.IT_Equip:
			if( idx >= allUniqueItems.Count )return;

			// Equip stars and quality are both derived from the equip's stars through
			// LuaCalcValue, not taken from the item config.
			WrapEquip w_equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip( allUniqueItems[idx] );
			if( w_equip == null)return;
			itemConfig = ConfigInstance.Instance().GetItem(w_equip.equip.template_id);
			if( itemConfig == null)return;
			EquipTemplate v_equip = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(itemConfig.SublistID);
			if( v_equip == null)return;


			karmaTransform.gameObject.SetActive(Refine.Instance.CheckKarmaItem(w_equip.equip.template_id));

			nowLevel = w_equip.equip.level;
			lastStar = v_equip.maxStarCount;
			nowStar = LuaCalcValue.GetLastStarByStar(w_equip.equip.stars);
			nowQuality = LuaCalcValue.GetColorByStar(w_equip.equip.stars);


			descLabel.text = string.Empty;
			LanguageManager.Instance.SetSpriteTextWithStringId(typeLabel , ((EEquipType)v_equip.equipType).ToString());
			break;
		// Skills leave lastStar at 0, so their star row stays hidden.
		case EItemType.IT_Skill:
			if( idx >= allUniqueItems.Count)return;
			WrapSkill w_skill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill( allUniqueItems[idx] );
			if( w_skill == null)return;
			itemConfig = ConfigInstance.Instance().GetItem(w_skill.skill.template_id);
			if( itemConfig == null)return;
			SkillBase skill_info = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemConfig.SublistID);
			if( skill_info == null )return;
			karmaTransform.gameObject.SetActive(Refine.Instance.CheckKarmaItem(w_skill.skill.template_id));

			nowLevel = w_skill.skill.level;
			lastStar = 0;
			nowQuality = itemConfig.Quality;
			string skillEffect = string.Empty;
			// Active skill text is the damage label, a colon, the effect description and a power
			// value. An unequipped skill (cardId 0) gets its power from CalcSkillPower; an
			// equipped one gets it from its owner warrior's GetHurt, and the row is left
			// unfinished if that warrior is gone.
			if( skill_info.skillType == (uint)ESKillType.IS_ACTIVE_SKILL )
			{
				skillEffect = LanguageManager.Instance.GetTextById("skillProp.hurt")+":";
				uint tmpSkillPower = 0;     
				if( w_skill.cardId == 0 )
				{
					tmpSkillPower = LuaCalcValue.CalcSkillPower( w_skill ); 
				}
				else
				{
					WrapWarrior tmpWarrior = HeroData.Instance.GetWarriorById( w_skill.cardId ); 
					if( tmpWarrior == null)return;

					tmpSkillPower = tmpWarrior.warrior.GetHurt( w_skill.skill , 0); 
				}
				skillEffect +=(ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(skill_info);
				skillEffect +=(tmpSkillPower);
			}
			else if( skill_info.skillType == (uint)ESKillType.IS_CHARACTER_SKILL )
			{
				// Passive skill text is the stat name plus "+", then the power either as a plain
				// number or as a percentage.
				skillEffect = LanguageManager.Instance.GetTextById( string.Empty + (EWarriorIntProps)(skill_info.cittaType) )+"+";
				float tmpSkillPower = (float)LuaCalcValue.CalcSkillPower( w_skill ); 
				if( skill_info.cittaValType == (uint)ESkillValueType.IS_NUMBER)
				{
					skillEffect+=(tmpSkillPower);
				}
				else 
				{
					// Percentage is power / PERCENT_BASE * 100 with two decimals; for example,
					// with a base of 10000, a power of 250 gives "2.50%".
					string t_str = (tmpSkillPower/Consts.PERCENT_BASE * 100 ).ToString("f2");
					skillEffect+= string.Format("{0}%",t_str);
				}
			}
			LanguageManager.Instance.SetSpriteText(descLabel , skillEffect);



			karmaTransform.gameObject.SetActive(Refine.Instance.CheckKarmaItem(w_skill.skill.template_id));
			LanguageManager.Instance.SetSpriteTextWithStringId(typeLabel ,((ESkillMold)skill_info.skillMold).ToString());
			break;
		}

		// Each star icon is worth 2 half-units. With nowStar = 5: star 0 (2 <= 5) is full, star 1
		// (4 <= 5) is full, star 2 (6 - 5 = 1) is half, and star 3 (8 - 5 = 3) is hidden.
		if( lastStar > 0 )
		{
			starTransform.gameObject.SetActive(true);
			Transform[] allstar = sl.GetTransformArr("star");
			for( int i = 0 ; i != allstar.Length ; i ++)
			{
				if( (i+1) * 2 <= nowStar )
				{
					allstar[i].gameObject.SetActive(true);
					allstar[i].GetComponent<UISprite>().spriteName = Consts.Star;
				}
				else if( (i+1) * 2 - nowStar <= 1)
				{
					allstar[i].gameObject.SetActive(true);
					allstar[i].GetComponent<UISprite>().spriteName = Consts.HalfStar;
				}
				else 
				{
					allstar[i].gameObject.SetActive(false);
				}
			}
		}
		else
		{
			starTransform.gameObject.SetActive(false);
		}


		//显示基础的icon quality等信息
		IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon") ,itemConfig.m_AtlasPath,itemConfig.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite("quality"), nowQuality);	
		UIHelper.SetQualityBGByQuality(sl.GetPackedSprite("qualityBG"), nowQuality);
		UIHelper.SetJiaYiBingDingByQuality(sl.GetPackedSprite("jiayi"), nowQuality);

		// The name is prefixed with the colour string stored for this quality.
		LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("name") , Consts.ItemQualityColorStr[(EItemQuality)nowQuality]+itemConfig.m_ItemName);

		// Level 0 hides the level text, so soul fragments never show one.
		if( nowLevel > 0)
		{
			levelTransform.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(levelLabel , "lvAppend" , nowLevel);
		}
		else
		{
			levelTransform.gameObject.SetActive(false);
		}




		// Rows are pooled and reused, so the click target and idx are set again on every draw and
		// the handlers read the current idx back from data.
		UIButtonMessage tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(go);
		tmpMsg.target= gameObject;
		tmpMsg.functionName = "OnClickOneItem";
		tmpMsg.data = idx;

		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO( sl.GetButton("check").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickCheckReturn";
		tmpMsg.data = idx;

		Transform selectTran =  sl.GetTransform("select");

		// The highlight shows whether this row's item is in nowSelectedItems.
		selectTran.gameObject.SetActive( CheckIfContain(idx));
	}

	public void ReleaseObj( GameObject go )
	{
		if( go != null)
			PoolManager.Instance().ReleaseObj(go);
	}
	#endregion
	#region 点击 close toggle

	/// <summary>
	/// Destroy takes effect only at the end of the frame, so the Refine redraw below still runs,
	/// and it reads the shared dictionary already edited here.
	/// </summary>
	void OnClickClose()
	{
		Destroy(gameObject);
		Refine.Instance.RefreshItemsShow();
	}
	void OnClickSure()
	{
		Destroy(gameObject);
		Refine.Instance.RefreshItemsShow();
	}

	/// <summary>
	/// Toggles the pick for row idx. Soul fragments always go through the count dialog, both to add
	/// and to change or drop; other types are removed or added at once.
	/// </summary>
	void OnClickOneItem( GameObject go )
	{
		int idx = (int)go.GetComponent<UIButtonMessage>().data;
		if( CheckIfContain(idx))
		{
			//False 的情况下  去除 记录
			if( Refine.Instance.nowRefineType == EItemType.IT_CardFragment )
			{
				ShowChangeNumModal( idx );
			}
			else
			{
				// SelectedIdx gives the slot key that holds this item, so only that slot is
				// removed.
				nowSelectedItems.Remove( SelectedIdx(idx) );
				RefreshSelectedLabel();
				InitObj(idx);
			}
		}
		else
		{
			//被选择的数量已达上限  直接 return
			if( nowSelectedItems.Count >= Refine.Instance.MaxSelectNum )
			{
				GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("refine.maxaddnumlimit"),string.Empty );
				return;
			}

			//TRUE 的情况  要区分 魂魄  有选择数量界面的
			if( Refine.Instance.nowRefineType == EItemType.IT_CardFragment )
			{
				ShowChangeNumModal( idx );
			}
			else
			{
				object objData = null;
				if( Refine.Instance.nowRefineType == EItemType.IT_Card)
				{
					objData  = allUintItems[ idx ];
				}
				else
				{
					objData  = allUniqueItems[ idx ];
				}


				//判断上次 是否已经有过 选择
				if(nowSelectedItems.ContainsKey(nowSelectIdx))
				{
					for( int i = 0 ; i != Refine.Instance.MaxSelectNum ; i ++ )
					{
						if( nowSelectedItems.ContainsKey(i) == false)
						{
							nowSelectedItems[i] = objData;
							break;
						}
					}
				}
				else
				{
					nowSelectedItems[nowSelectIdx] = objData;
				}
				InitObj(idx);
				RefreshSelectedLabel();
			}

		}
	}

	/// <summary>
	/// Works out what recycling row idx returns for the current type, then fills the reward popup.
	/// Each nonzero reward takes the next slot in the order up_dan, back_dan, soul, warrior_up,
	/// money; slots left over are hidden and the used ones are centred.
	/// </summary>
	void OnClickCheckReturn( GameObject go)
	{
		int idx = (int)go.GetComponent<UIButtonMessage>().data;

		uint up_dan = 0 ;
		uint money = 0;
		uint soul = 0;
		uint back_dan = 0;
		uint warrior_up = 0;
		//回收奖励分类
		switch( Refine.Instance.nowRefineType )
		{
		case EItemType.IT_Card:
			uint hero_id = allUintItems[idx];
			WrapWarrior w_warrior = HeroData.Instance.GetWarriorById( hero_id );
			// Each known key goes into its local; unknown keys are ignored and missing ones stay
			// 0, which hides that reward.
			Dictionary<string,int> warrior_return = LuaCalcValue.CalcWarriorReturn( w_warrior );

			foreach( string key in warrior_return.Keys)
			{
				if( key == "up_dan")
					up_dan = (uint)warrior_return[key];
				else if( key == "soul_stone")
					soul = (uint)warrior_return[key];
				else if( key == "money")
					money = (uint)warrior_return[key];
				else if(key == "develop_dan")
					back_dan = (uint)warrior_return[key];
				else if(key == "up_warrior_soul")
					warrior_up = (uint)warrior_return[key];
			}

			break;
		case EItemType.IT_CardFragment:
			uint soul_id = allUintItems[idx];
			ItemBase soul_itembase = ConfigInstance.Instance().GetItem(soul_id);
			soul = LuaCalcValue.CalcSoulReturnNum(soul_itembase.Quality);
			break;
		case EItemType.IT_Equip:
			money = LuaCalcValue.CalcEquipReturn(HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip( allUniqueItems[idx]));
			break;
		case EItemType.IT_Skill:

			money = LuaCalcValue.CalcSkillReturn(HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill( allUniqueItems[idx]));
			break;
		default:
			break;
		}


		// The popup is built and shown only once; the handlers below are bound again on every
		// click.
		if( nowRewardGO == null)
		{
			nowRewardGO = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_063KaiFuLibao_Res));
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE , nowRewardGO);
		}

		UIButtonMessage tmpMsg;
		// Both a click on the popup itself and one on its button close it.
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(nowRewardGO);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickCloseRewardGO";

		SpriteLink genSL = nowRewardGO.GetComponent<SpriteLink>();
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(genSL.GetButton("btn").gameObject);
		tmpMsg.target = gameObject;
		UILabel btnLabel = genSL.GetButton("btn").GetComponentInChildren<UILabel>();
		LanguageManager.Instance.SetSpriteTextWithStringId(genSL.GetSpriteText("days") , "refine.return.title");

		tmpMsg.functionName = "OnClickCloseRewardGO";
		LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel , "static.bag.close");

		Transform[] rewardTranforms = genSL.GetTransformArr("reward");

		int showIdx = 0;

		if( up_dan > 0 )
		{
			Transform rewardOneTransform = rewardTranforms[showIdx];

			// If this item config is missing, the method returns before the slots are laid out.
			ItemBase itemDan = ConfigInstance.Instance().GetItem(30020);
			if( itemDan == null)return;
			IconDynAtlasManager.Instance.SetSprite(rewardOneTransform.FindChild("Icon").GetComponent<UISprite>(), itemDan.m_AtlasPath , itemDan.m_SpriteName );
			UIHelper.SetQualitySpriteByQuality( rewardOneTransform.FindChild("Quality").GetComponent<UISprite>() , itemDan.Quality);

			LanguageManager.Instance.SetSpriteText(rewardOneTransform.FindChild("name").GetComponent<UILabel>() , Consts.ItemQualityColorStr[(EItemQuality)itemDan.Quality]+itemDan.m_ItemName);

			uint num = up_dan;
			if( num >= 1)
				rewardOneTransform.FindChild("Num").GetComponent<UILabel>().text = string.Empty +num;
			else
				rewardOneTransform.FindChild("Num").GetComponent<UILabel>().text = string.Empty;


			Transform childSLTransform = rewardOneTransform.FindChild("Child");
			// The Child sub-label is shown with the "static.hun" text only when the item type is
			// 31.
			if( itemDan.ItemType == 31)
			{
				childSLTransform.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(childSLTransform.FindChild("L01").GetComponent<UILabel>() , "static.hun");
			}
			else
			{
				childSLTransform.gameObject.SetActive(false);
			}



			showIdx ++;
		}


		if( back_dan > 0 )
		{
			Transform rewardOneTransform = rewardTranforms[showIdx];

			ItemBase itemDan = ConfigInstance.Instance().GetItem(30004);
			if( itemDan == null)return;
			IconDynAtlasManager.Instance.SetSprite(rewardOneTransform.FindChild("Icon").GetComponent<UISprite>(), itemDan.m_AtlasPath , itemDan.m_SpriteName );
			UIHelper.SetQualitySpriteByQuality( rewardOneTransform.FindChild("Quality").GetComponent<UISprite>() , itemDan.Quality);
			LanguageManager.Instance.SetSpriteText(rewardOneTransform.FindChild("name").GetComponent<UILabel>() , Consts.ItemQualityColorStr[(EItemQuality)itemDan.Quality]+itemDan.m_ItemName);

			uint num = back_dan;
			if( num >= 1)
				rewardOneTransform.FindChild("Num").GetComponent<UILabel>().text = string.Empty +num;
			else
				rewardOneTransform.FindChild("Num").GetComponent<UILabel>().text = string.Empty;

			Transform childSLTransform = rewardOneTransform.FindChild("Child");
			if( itemDan.ItemType == 31)
			{
				childSLTransform.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId( childSLTransform.FindChild("L01").GetComponent<UILabel>() ,  "static.hun");
			}
			else
			{
				childSLTransform.gameObject.SetActive(false);
			}

			showIdx ++;
		}

		if( soul > 0 )
		{
			Transform rewardTwoTransform = rewardTranforms[showIdx];

			// Soul stone and coin rewards use reward-param sprites with a fixed quality of 1 and
			// no sub-label.
			UIHelper.InitRewardParamSprite( rewardTwoTransform.FindChild("Icon").GetComponent<UISprite>() , EParamAwardType.PAT_SoulStone);
			UIHelper.SetQualitySpriteByQuality( rewardTwoTransform.FindChild("Quality").GetComponent<UISprite>() ,1 );
			LanguageManager.Instance.SetSpriteTextWithStringId(rewardTwoTransform.FindChild("name").GetComponent<UILabel>() , EParamAwardType.PAT_SoulStone.ToString());

			uint num = soul;
			if( num >= 1)
				rewardTwoTransform.FindChild("Num").GetComponent<UILabel>().text =string.Empty + num;
			else
				rewardTwoTransform.FindChild("Num").GetComponent<UILabel>().text = string.Empty;

			Transform childTransform = rewardTwoTransform.FindChild("Child");
			childTransform.gameObject.SetActive(false);
			showIdx ++;
		}


		if( warrior_up > 0 )
		{

			Transform rewardTwoTransform = rewardTranforms[showIdx];

			// This reward's icon is the first fragment in the rob info found for the card id as a
			// fragment; if there is no rob info or item config, the method returns before the
			// slots are laid out.
			RobInfoBase robInfo = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag( EItemType.IT_CardFragment , allUintItems[idx] );

			if( robInfo == null )return;
			ItemBase itemDrop = ConfigInstance.Instance().GetItem(robInfo.fragments[0]);
			if( itemDrop == null)return;

			IconDynAtlasManager.Instance.SetSprite(rewardTwoTransform.FindChild("Icon").GetComponent<UISprite>(), itemDrop.m_AtlasPath , itemDrop.m_SpriteName );
			UIHelper.SetQualitySpriteByQuality( rewardTwoTransform.FindChild("Quality").GetComponent<UISprite>() , itemDrop.Quality);
			LanguageManager.Instance.SetSpriteText(rewardTwoTransform.FindChild("name").GetComponent<UILabel>() , Consts.ItemQualityColorStr[(EItemQuality)itemDrop.Quality]+itemDrop.m_ItemName);

			uint num = warrior_up;
			if( num >= 1)
				rewardTwoTransform.FindChild("Num").GetComponent<UILabel>().text =string.Empty + num;
			else
				rewardTwoTransform.FindChild("Num").GetComponent<UILabel>().text = string.Empty;

			Transform childSLTransform = rewardTwoTransform.FindChild("Child");
			if( itemDrop.ItemType == 31)
			{
				childSLTransform.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(childSLTransform.FindChild("L01").GetComponent<UILabel>() , "static.hun");
			}
			else
			{
				childSLTransform.gameObject.SetActive(false);
			}

			showIdx ++;
		}


		if( money > 0 )
		{
			Transform rewardThreeTransform = rewardTranforms[showIdx];

			UIHelper.InitRewardParamSprite( rewardThreeTransform.FindChild("Icon").GetComponent<UISprite>() , EParamAwardType.PAT_Coin );
			UIHelper.SetQualitySpriteByQuality( rewardThreeTransform.FindChild("Quality").GetComponent<UISprite>() ,1 );
			LanguageManager.Instance.SetSpriteTextWithStringId( rewardThreeTransform.FindChild("name").GetComponent<UILabel>() , EParamAwardType.PAT_Coin.ToString());

			uint num = money;

			if( num >=1)
				rewardThreeTransform.FindChild("Num").GetComponent<UILabel>().text =string.Empty+ num;
			else
				rewardThreeTransform.FindChild("Num").GetComponent<UILabel>().text = string.Empty;

			Transform childThreeSLTransform = rewardThreeTransform.FindChild("Child");
			childThreeSLTransform.gameObject.SetActive(false);

			showIdx ++;
		}

		float distance  = 130;
		// Centres the used slots 130 apart. With showIdx = 3, startX = -130, so the slots sit at
		// -130, 0 and 130.
		float startX = - (showIdx-1) * distance / 2.0f;


		for( int i = 0 ; i != rewardTranforms.Length ; i ++ )
		{
			if( i < showIdx )
			{
				Vector3 position =  rewardTranforms[i].localPosition;
				rewardTranforms[i].localPosition = new Vector3( startX + i * distance , position.y , position.z);
			}
			else
			{
				rewardTranforms[i].gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Closes the popup's modal layer but keeps nowRewardGO, so the next check click reuses the
	/// same object.
	/// </summary>
	void OnClickCloseRewardGO()
	{
		if( nowRewardGO != null)
		{
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}
	}
	#endregion
	#region 切换页签 类型 切换
	/// <summary>
	/// onChange fires for both checking and unchecking, so only the tab that becomes checked acts.
	/// Choosing the tab already open keeps the picks; a real change clears the caller's dictionary,
	/// because the value types differ per tab, then reloads the list and redraws the grid and
	/// labels.
	/// </summary>
	void OnToggleChange( object data )
	{
		bool isChange = (bool)data;
		if( isChange )
		{
			UIToggle tmpToggle = UIToggle.current;
			EItemType changeType = (EItemType)tmpToggle.data;

			//有变动  才需要清空 Selected 的记录
			if( changeType != Refine.Instance.nowRefineType)
			{
				Refine.Instance.nowRefineType = changeType;
				nowSelectedItems.Clear();
				GetListData();
				scroll.gridDyn.ResetContentProvider();
				RefreshReturnCostLabel();
				RefreshSelectedLabel();
			}
		}
	}

	#endregion


	#region 数量设置界面
	/// <summary>
	/// Opens the count dialog for soul fragment row idx. The upper limit is the number owned, the
	/// start value is the picked count or 1 for a new pick, and nowChangeIdx remembers the row for
	/// OnClickSureToChangeNum.
	/// </summary>
	void ShowChangeNumModal( int idx)
	{

		uint soul_id = allUintItems[idx];
		maxNum = HeroData.Instance.GetItem(soul_id);

		int nowSelectedIdx = SelectedIdx(idx);

		nowChangeIdx = idx;
		if( nowSelectedIdx >= 0 )
		{
			PBUIntPair nowNumData = (PBUIntPair)nowSelectedItems[nowSelectedIdx];
			// For fragments, second in the stored pair is the picked count.
			nowNum = (int)nowNumData.second;
		}
		else
		{
			nowNum = 1;
		}

		GameObject changeOne = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_073LianHua_SoulBag_Res));
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE , changeOne);

		SpriteLink changeSL = changeOne.GetComponent<SpriteLink>();
		numLabel = changeSL.GetSpriteText("num");

		UIButtonMessage tmpMsg ;
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeSL.GetButton("add").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickChangePlayerNum";
		tmpMsg.data = 1;
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeSL.GetButton("addTen").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickChangePlayerNum";
		tmpMsg.data = 10;
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeSL.GetButton("minus").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickChangePlayerNum";
		tmpMsg.data = -1;
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeSL.GetButton("minusTen").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickChangePlayerNum";
		tmpMsg.data = -10;

		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeSL.GetButton("ok").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickSureToChangeNum";
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeSL.GetButton("cancel").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickCloseModal";
		tmpMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeSL.GetButton("close").gameObject);
		tmpMsg.target = gameObject;
		tmpMsg.functionName = "OnClickCloseModal";

		RefreshNum();
	}

	/// <summary>
	/// Adds the button's delta (+1, +10, -1 or -10) and clamps the total to 0..maxNum. For example,
	/// with 7 owned, 1 + 10 becomes 7, and 7 - 10 becomes 0.
	/// </summary>
	void OnClickChangePlayerNum( GameObject go )
	{
		int addNum= (int)go.GetComponent<UIButtonMessage>().data;
		nowNum	+= addNum;
		if( nowNum > maxNum)
			nowNum = (int)maxNum;
		if( nowNum < 0)
			nowNum = 0;

		RefreshNum();
	}

	/// <summary>
	/// Closes the dialog, then stores (item id, count). An existing pick is replaced, or removed
	/// when the count is 0. A new pick with count 0 stores nothing; otherwise it takes the first
	/// free key from 0 to MaxSelectNum - 1 and ignores nowSelectIdx.
	/// </summary>
	void OnClickSureToChangeNum()
	{
		OnClickCloseModal();

		//可以替换 or 取消设置
		PBUIntPair newOne = new PBUIntPair();
		newOne.first = allUintItems[nowChangeIdx];
		newOne.second = (uint)nowNum;


		int nowSelectedIdx = SelectedIdx(nowChangeIdx);

		if( nowSelectedIdx >= 0)
		{
			if(nowNum>0)
				nowSelectedItems[nowSelectedIdx] = newOne;
			else
				nowSelectedItems.Remove(nowSelectedIdx);	
		}
		else
		{
			if( nowNum <=0)
				return;

			for( int i = 0 ; i != Refine.Instance.MaxSelectNum ; i ++ )
			{
				if( nowSelectedItems.ContainsKey(i) == false)
				{
					nowSelectedItems[i] = newOne;
					break;
				}
			}
		}

		InitObj( nowChangeIdx );
		RefreshSelectedLabel();
	}

	void OnClickCloseModal()
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}

	/// <summary>
	/// numLabel belongs to the count dialog opened most recently.
	/// </summary>
	void RefreshNum()
	{
		numLabel.text = nowNum.ToString();
	}
	#endregion





	/// <summary>
	/// Only the card tab shows the return-cost text; all other tabs clear it.
	/// </summary>
	void RefreshReturnCostLabel()
	{
		UILabel returnLabel = spriteLink.GetSpriteText("returnWarrioCost");

		if( Refine.Instance.nowRefineType == EItemType.IT_Card)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(returnLabel , "refine.returnCost");
		}
		else
		{
			returnLabel.text = string.Empty;
		}
	}






	void RefreshSelectedLabel()
	{
		// Shows how many are picked against the maximum.
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("selected") ,"refine.hasselectednum", nowSelectedItems.Count , Refine.Instance.MaxSelectNum);
	}


	bool CheckIfContain(int idx)
	{
		return SelectedIdx(idx) >= 0 ;
	}

	/// <summary>
	/// Scans the slots and returns the key of the one holding row idx's item, or -1 if none does.
	/// Cards compare uint ids, fragments compare the pair's first, and equips and skills compare
	/// with Equals; the casts depend on the dictionary holding only the current tab's value type.
	/// </summary>
	int SelectedIdx( int idx )
	{
		foreach(int v in nowSelectedItems.Keys)
		{
			switch(Refine.Instance.nowRefineType)
			{
			case EItemType.IT_Card:
				if( (uint)nowSelectedItems[v] == allUintItems[idx])
				{
					return v;
				}
				break;
			case EItemType.IT_CardFragment:
				PBUIntPair tmpSoul = (PBUIntPair)nowSelectedItems[v];
				if( tmpSoul.first == allUintItems[idx])
				{
					return v;
				}
				break;
			case EItemType.IT_Equip:
			case EItemType.IT_Skill:
				WrapPBUniqueId tmpEquip = (WrapPBUniqueId)nowSelectedItems[v];
				if( tmpEquip.Equals( allUniqueItems[idx])	)
				{
					return v;
				}
				break;
			}
		}

		return -1 ;
	}
}
