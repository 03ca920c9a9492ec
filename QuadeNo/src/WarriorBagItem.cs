/*
 * Fills one warrior entry of a bag list from the warrior id passed to Init. It reads the owned
 * warrior from HeroData and its item and warrior templates from ConfigInstance. Init sets the
 * name, growth trait, level, price, icon, quality frames, fighter marker and stars. It also wires
 * the check and action buttons, by method name, to the handlers on this object. In the assembly
 * view the action button sends a request to set the warrior at a slot; otherwise it opens the
 * transmit or rank-up flow. Refresh runs at the end of Init and shows the max-quality mark for a
 * hero that has no next template.
 */
using UnityEngine;
using data;

/// <summary>
/// 武将包裹Item
/// </summary>
public class WarriorBagItem : IBagItemBase
{
    /// <summary>
    /// Cached in Init and reused by Refresh. It stays null if Init returns early.
    /// </summary>
    private SpriteLink spriteLink = null;

	/// <summary>
	/// Warrior id given to Init. Each click handler looks the warrior up again by this id when
	/// clicked, and does nothing if the lookup fails.
	/// </summary>
	private uint id = 0;

	public WarriorBagItem ()
	{
	
	}

	public override void Init(object info)
	{
		//初始化父对象的信息
		base.Init(info);

		// info is unboxed straight to uint, so it must hold a boxed uint; a boxed int would throw
		// on the cast.
		id = (uint)info;
		// An id of 0 leaves the entry with only the base initialisation, and Refresh never runs.
		if (id == 0)
		{
		    return;
		}

		WrapWarrior warrior = HeroData.Instance.GetWarriorById(id);
		if (warrior == null)
		{
		    return;
		}

		// The warrior's template id is used as an item id. That item's SublistID then leads to the
		// warrior template, which holds the growth trait and max star.
		ItemBase item = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
	    if (item == null)
	    {
		    return;
		}

		WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(item.SublistID);
		if (warriorBase == null)
		{
			return;
		}

        //初始化SpriteLink
		spriteLink = this.gameObject.GetComponent<SpriteLink>();

		//名字
		UILabel spriteText = spriteLink.GetSpriteText("name");
		// The hero shows its nickname and other warriors show the item name. Both are prefixed
		// with the colour string for the item's quality.
		if( warrior.warrior.isHero )
		{
			//如果是主角，需要使用主角的名字
			LanguageManager.Instance.SetSpriteText(spriteText, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + warrior.warrior.GetStringProp(EWarriorStringProps.WarriorStringProps_Nick));
		} 
		else 
		{
			//如果不是主角，直接使用武将占位表的武将名称
			LanguageManager.Instance.SetSpriteText(spriteText, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
		}

		//成长类型
		spriteText = spriteLink.GetSpriteText("desc");
		// A non-zero trait is cast to EWarriorTraits, and the enum's name string is used as the
		// text id.
		if( warriorBase.growthTrait == 0 )
		{
			//无成长类型
			spriteText.text = string.Empty;
		}
		else
		{
			//成长类型不为0, 可能是物攻, 可能法攻, 
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, string.Empty + (EWarriorTraits)(warriorBase.growthTrait), null);
		}
		
		//等级
		spriteText = spriteLink.GetSpriteText("level");
		// lvAppend is a format text that gets the current level as its argument.
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "lvAppend", new object[] {warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level)});

		//价格
		spriteText = spriteLink.GetSpriteText("price");
		LanguageManager.Instance.SetSpriteText(spriteText, warrior.GetPrice().ToString());

		//信息按钮
		//创建按钮监听
		UIButton button = spriteLink.GetButton("check");
		// The handler is found by name on the target object, so renaming OnClickCheck means
		// changing this string too.
		UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		message.functionName = "OnClickCheck";
		message.target = this.gameObject;

		//穿上/使用按钮
		button = spriteLink.GetButton("btn");
		message = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		// This button's function name is set below, depending on which bag view is showing.
		message.target = this.gameObject;
		spriteText = spriteLink.GetSpriteText("btn");
        //小加号
        Transform composeImageTransform = spriteLink.GetTransform("compose");
		
		// In the assembly view the button's label comes from IsChange, and the button routes to
		// OnClickChange.
		if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
		{
		    button.gameObject.SetActive(true);

            button.isEnabled = true;
	       if(BagManager.Instance.CurrentBagShowController.IsChange)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "warriorBag.changeBtn", null);
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "warriorBag.getOn", null);
            }
          
			message.functionName = "OnClickChange";
         
            composeImageTransform.gameObject.SetActive(false);
            ComposeSkillConfig composeSkillConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig;
            // Looks up the composed skill tied to this warrior id.
            uint composeSkillId = composeSkillConfig.GetComposeSkillIdByWarriorTemplateId(id);

            // With no formation, the compose badge stays hidden and the rest of Init is skipped,
            // including the icon, stars and Refresh.
            if (FormSubFormation.Instance == null)
            {
                return;
            }

            //创建好的技能已active 的武将模板id
            int index = FormSubFormation.Instance.unComplatedComposeSkillIds.IndexOf(composeSkillId);

            // A listed skill shows the badge with its 1-based position, so index 0 shows "1".
            if (index >= 0)
            {
                composeImageTransform.gameObject.SetActive(true);
                UILabel lable = composeImageTransform.FindChild("Label").GetComponent<UILabel>();
                LanguageManager.Instance.SetSpriteTextWithStringId(lable, (index + 1).ToString(), null);
            }

		}else
        {
            //合成说明
            composeImageTransform.gameObject.SetActive(false);
             
		    button.gameObject.SetActive(true);
		    button.isEnabled = true;
		    // Outside the assembly view, the hero's button reads as rank-up and other warriors'
		    // buttons read as transmit. Both go to OnClickTransmit.
		    if( warrior.warrior.isHero )
		    {
			    LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "static.shengjie", null);
		    }
		    else
		    {
			    LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "warriorBag.transmitBtn", null);
		    }
		    message.functionName = "OnClickTransmit";
        }

		//图片
		UISprite texture = spriteLink.GetPackedSprite("warrior");
        IconDynAtlasManager.Instance.SetSprite(texture, item.m_AtlasPath, item.m_SpriteName);

		//品质
		texture = spriteLink.GetPackedSprite("quality");
		UIHelper.SetQualitySpriteByQuality(texture, item.Quality);

		//边框背景
		texture = spriteLink.GetPackedSprite("qualityBG");
		UIHelper.SetQualityBGByQuality(texture, item.Quality);

		//加一
        texture = spriteLink.GetPackedSprite("jiayi");
		UIHelper.SetJiaYiBingDingByQuality(texture, item.Quality);

        //防守武将
        Transform fightIndicator = spriteLink.GetTransform("fighter");
		// Any position other than the invalid-position constant shows the fighter indicator.
		if (warrior.pos == Consts.INVALID_WARRIORPOSITION)
		{
			//防守武将指示器
			fightIndicator.gameObject.SetActive(false);
		}
		else
		{
			//防守武将指示器
			fightIndicator.gameObject.SetActive(true);
		}
		
		//武将最高星级背景框
		Transform[] trans = spriteLink.GetTransformArr("starBG");
		// Star values count half stars, so each frame stands for two. Frame i shows while i*2 <
		// maxStar; for example, maxStar 7 shows frames 0 to 3 and hides frame 4 onward.
		uint maxstar = warriorBase.maxStar;
		for(int i = 0; i < trans.Length; i++)
		{
			if(i * 2 >= maxstar)
			{
				trans[i].gameObject.SetActive(false);
			}
			else
			{
				trans[i].gameObject.SetActive(true);
			}
		}      
		
		//武将当前星级
		Transform[] stars = spriteLink.GetTransformArr("star");
		uint currentStar = warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars);
		uint currentStarNum = 0;
		// Rounds half stars up to icons. A value of 6 gives 3 full stars; 7 gives 4 icons, the
		// last of them a half star.
		if(currentStar%2 == 0)
		{
			currentStarNum = currentStar/2;
		}
		else
		{
			currentStarNum = currentStar/2+1;
		}
		for(int i =0; i<stars.Length; i++)
		{
			if(i+1 > currentStarNum) //最后一个为半星 如3.5星 前3个为完整星 所以需：i+1 > 3
			{
				stars[i].gameObject.SetActive(false);
			}
			else
			{
				stars[i].gameObject.SetActive(true);
				UISprite sprite = stars[i].gameObject.GetComponent<UISprite>();
				if(currentStar%2 == 0)
				{
					sprite.spriteName = Consts.Star;
				}
				else
				{
					// With an odd value, only the last icon shown (index currentStarNum-1) uses
					// the half-star sprite.
					if(i == currentStarNum-1)
					{
						sprite.spriteName = Consts.HalfStar;
					}
					else
					{
						sprite.spriteName = Consts.Star;
					}
				}
			}
		}

        // Refresh uses spriteLink and the warrior, so it only runs after every lookup above has
        // succeeded.
        Refresh();
	}
	
	/// <summary>
	/// 查看武将信息
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void OnClickCheck(GameObject go)
	{
		// In the assembly view this opens the secondary warrior panel in assembly mode. Otherwise
		// it instantiates the detail prefab for this template.
		WrapWarrior warrior = HeroData.Instance.GetWarriorById(id);
		if (warrior == null)
		{
			return;
		}
		if(BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
		{
            GameSceneController.Instance.InitWarriorSecondaryUI(warrior, ENModalType.Assembly,BagManager.Instance.CurrentBagShowController.IsChange);
		}
		else
		{
			GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi);
			if (prefab == null)
			{
				Debug.LogError("Prefab not found!");
				return;
			}
			
			//加载Prefab
			GameObject wgo = Instantiate(prefab) as GameObject;
			
			WarriorDetailPanel sc = wgo.GetComponent<WarriorDetailPanel>();
			sc.WarriorTemplateId = warrior.warrior.templateId;
			GameSceneController.Instance.ShowGO(
				GameSceneController.CAMERA_LAYER.GS_CMAP,
				GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
				wgo);
			
			ItemBase item = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
			WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(item.SublistID);
			FightAnimaBase fightAnimBase = ConfigInstance.Instance().GetFightAnimaById(warriorBase.fightAnimId);
			// Config constant 213 is read as a float, truncated to uint and passed to
			// UIHelper.RandomChecker. If that check passes, the warrior's birth clip plays.
			uint randomValue = (uint)ConfigInstance.Instance().GetConstantFloatValue(213);
			if(UIHelper.RandomChecker(randomValue))
			{
				SoundManager.Instance().PlaySound(fightAnimBase.m_BorthClip);
			}
		}
	}

	/// <summary>
	/// 替换属性中的武将
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void OnClickChange(GameObject go)
	{
		WrapWarrior warrior = HeroData.Instance.GetWarriorById(id);
		if (warrior == null)
		{
			return;
		}
		if (null == BagManager.Instance.CurrentBagShowController)
		{
			return;
		}

		// The slot comes from the bag view's assembly data. isElement selects the five-element
		// request instead of the fight-warrior request; both carry the slot position and the
		// template id.
		WarriorAssembleData wad = BagManager.Instance.CurrentBagShowController.AssemblyData as WarriorAssembleData;
		if (null == wad)
        {
            return;
        }

		if(wad.isElement)
		{
			GSNetManager.Instance.SendCGSetFiveElementWarriorReq(wad.pos, warrior.warrior.templateId);
		}
		else
		{
			GSNetManager.Instance.SendCGSetFightWarriorReq(wad.pos, warrior.warrior.templateId);
		}
	    // The bag closes right after sending, without waiting for any reply.
	    BagManager.Instance.CurrentBagShowController.CloseNowBag();
     }

	/// <summary>
	/// Warrior进行传功
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void OnClickTransmit(GameObject go)
	{
		WrapWarrior warrior = HeroData.Instance.GetWarriorById(id);
		if (warrior == null)
		{
			return;
		}
		// The hero is not transmitted. Instead it opens the rank-up modal, or shows a notice when
		// no next template exists.
		if(warrior.warrior.isHero)
		{
			uint heroId = warrior.warrior.templateId;
			uint nextHeroId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetNextWarriorTemplateId(heroId);
			
			if(nextHeroId == 0)
			{
				GameSceneController.Instance.ShowModalDialog(
					GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
					false,
					LanguageManager.Instance.GetTextById("warriorBag.maxQuality"),
					LanguageManager.Instance.GetTextById("static.cancel"),
					LanguageManager.Instance.GetTextById("static.sure"),
					OnClickCantTransferModalBtn,
					string.Empty);
			}
			else
			{
				GameObject upQualityModal = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_WarriorUpQualityModal)) as GameObject;
				GameSceneController.Instance.ShowCustomModalDialog(
					GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
					upQualityModal);
			}
		}
		else
		{
			// A warrior at or above the hero's level gets a notice instead of the transmit panel.
			// For example, a warrior at level 30 is refused when the hero is also level 30.
			if (warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level) >= HeroData.Instance.HeroLevel)
			{
				GameSceneController.Instance.ShowModalDialog(
					GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
					false,
					LanguageManager.Instance.GetTextById("warriorBag.warriorOverLevel"),
					LanguageManager.Instance.GetTextById("static.cancel"),
					LanguageManager.Instance.GetTextById("static.sure"),
					OnClickCantTransferModalBtn,
					string.Empty);
			}
			else
			{
				GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_036ChuanGong);
				if (prefab == null)
				{
					Debug.LogError("Prefab not found!");
					return;
				}
				
				//加载Item Prefab
				GameObject wgo = Instantiate(prefab) as GameObject;
				if (wgo == null)
				{
					return;
				}
				TransferPanel transferWgo = wgo.GetComponent<TransferPanel>();
				transferWgo.WarriorTemplateId = warrior.warrior.templateId;
				GameSceneController.Instance.ShowGO(
					GameSceneController.CAMERA_LAYER.GS_CMAP,
					GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
					wgo);	
			}
		}
	}
	
	/// <summary>
	/// Closes the notice for either button.
	/// </summary>
	private void OnClickCantTransferModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}

    public override void Refresh()
    {
        base.Refresh();

        // Hidden first, so the mark only appears through the hero branch below.
        Transform maxQualityTransform = spriteLink.GetTransform("maxquality");

        maxQualityTransform.gameObject.SetActive(false);

        WrapWarrior warrior = HeroData.Instance.GetWarriorById(id);

        UIButton button = spriteLink.GetButton("btn");

        // A hero with no next template is at max quality, so the mark replaces the action button.
        if (warrior.warrior.isHero)
        {
            uint heroId = warrior.warrior.templateId;

            uint nextHeroId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetNextWarriorTemplateId(heroId);

            if(nextHeroId == 0)
            {
                maxQualityTransform.gameObject.SetActive(true);

                button.gameObject.SetActive(false);
            }
            else
            {
                maxQualityTransform.gameObject.SetActive(false);
                button.gameObject.SetActive(true);
            }
        }
        else
        {
            maxQualityTransform.gameObject.SetActive(false);
            button.gameObject.SetActive(true);
        }
    }
}
