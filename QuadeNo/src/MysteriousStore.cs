/*
 * Shows the item list of one NPC shop, chosen by NowShopType, which the caller sets right after
 * showing the panel. OnStart wires the refresh button, asks the server for the shop's info and
 * fills in the refresh cost. OnRecvNpcShopInfo keeps the reply and attaches a
 * MysteriousStoreProvider to the scroll list. The public GetContentCount, FetchGO, InitGO and
 * ReleaseGO build, update and return the row objects for that list. A buy click stores the row
 * index in currentIndex, and OnRecvBuyNpcShopAck marks that row as bought. Update runs a
 * once-per-second check that drives the refresh countdown and closes the panel after the shop's
 * end time.
 */
using data;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MysteriousStore : IPanelBase
{
	private const float CHECK_TIME = 1f;

	private static MysteriousStore instance;

	/// <summary>
	/// Shop type this panel serves. It is sent with every request, and replies for any other type
	/// are ignored.
	/// </summary>
	private uint nowShopType;

	private SpriteLink spriteLink;

	private ScrollList scrollList;

	private UILabel refreshText;

	private UILabel timeText;

	/// <summary>
	/// Latest server info for nowShopType, null until the first matching reply. GetContentCount and
	/// FetchGO read it without a null check, so the scroll list is given its provider only after
	/// this is set.
	/// </summary>
	private PBNpcShopInfoDB shopInfoDB;

	/// <summary>
	/// Discount from LuaCalcValue.GetDiscount, read out of 10000. For example, 8000 makes a 300
	/// price cost 240. Zero turns discounting off.
	/// </summary>
	private uint nowDiscount;

	/// <summary>
	/// The item and amount one refresh costs. Both stay zero until OnStart fills them, and Refresh
	/// skips the cost text while either is zero.
	/// </summary>
	private uint refreshItemId;

	private uint refreshItemNum;

	private SpriteLink buyLink;

	/// <summary>
	/// Row index of the last buy click. OnRecvBuyNpcShopAck marks this row as bought, so the ack is
	/// matched to the most recent click.
	/// </summary>
	private int currentIndex;

	private int buyNum;

	private uint nowPrice;

	private uint consumeParam;

	/// <summary>
	/// The first reply installs the provider and resets the scroll position. Later replies only
	/// reset the provider so that the rows reload.
	/// </summary>
	private bool isFirst = true;

	/// <summary>
	/// Seconds counted toward the next once-per-second check in Update.
	/// </summary>
	private float m_fElapse;

	public static MysteriousStore Instance
	{
		get
		{
			return MysteriousStore.instance;
		}
	}

	public uint NowShopType
	{
		set
		{
			this.nowShopType = value;
		}
	}

	/// <summary>
	/// Registers the singleton and caches the labels and scroll list. It also binds the close and
	/// back buttons through UIButtonMessage by method name, so renaming OnClickClose or
	/// OnClickBackToCity silently unbinds them. The refresh label stays hidden until
	/// RefreshLastTime knows a countdown.
	/// </summary>
	private void Awake()
	{
		MysteriousStore.instance = this;
		this.spriteLink = base.gameObject.GetComponent<SpriteLink>();
		this.refreshText = this.spriteLink.GetSpriteText("refresh");
		this.refreshText.gameObject.SetActive(false);
		this.timeText = this.spriteLink.GetSpriteText("time");
		UIButton button = this.spriteLink.GetButton("closeBtn");
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		uIButtonMessage.functionName = "OnClickClose";
		uIButtonMessage.target = base.gameObject;
		button = this.spriteLink.GetButton("backBtn");
		uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		uIButtonMessage.functionName = "OnClickBackToCity";
		uIButtonMessage.target = base.gameObject;
		this.scrollList = this.spriteLink.GetScroll("itemList");
	}

	/// <summary>
	/// Runs only for the type this panel shows. It stores the info and then either installs the
	/// provider or makes the existing one reload the rows.
	/// </summary>
	public void OnRecvNpcShopInfo(uint shopType, PBNpcShopInfoDB info)
	{
		if (shopType == this.nowShopType)
		{
			this.shopInfoDB = info;
			if (this.scrollList != null)
			{
				if (this.isFirst)
				{
					this.isFirst = false;
					this.scrollList.gridDyn.SetContentProvider(new MysteriousStoreProvider(this));
					this.scrollList.panel.ResetPosition();
				}
				else
				{
					this.scrollList.gridDyn.ResetContentProvider();
				}
			}
		}
	}

	/// <summary>
	/// The refresh consumption table is read with fixed keys, and its float values are cast to
	/// uint. The cost line compares owned count with the needed count. For example, owning 2 of 5
	/// shows the not-enough text with (2, 5) and reveals the coin transform. Owning 5 or more shows
	/// the amount needed and the owned count in green.
	/// </summary>
	protected override void OnStart()
	{
		base.OnStart();
		UIButton button = this.spriteLink.GetButton("refreshBtn");
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		uIButtonMessage.functionName = "OnClickRefreshBtn";
		uIButtonMessage.target = base.gameObject;
		if (GSNetManager.Instance)
		{
			GSNetManager.Instance.SendCGNpcShopInfoReq(this.nowShopType);
		}
		Dictionary<string, float> refreshConsumption = LuaCalcValue.GetRefreshConsumption(this.nowShopType);
		this.refreshItemId = (uint)refreshConsumption["item_id"];
		this.refreshItemNum = (uint)refreshConsumption["item_num"];
		uint num = (uint)refreshConsumption["param_id"];
		uint num2 = (uint)refreshConsumption["param_num"];
		ItemBase item = ConfigInstance.Instance().GetItem(this.refreshItemId);
		if (item != null)
		{
			UISprite packedSprite = this.spriteLink.GetPackedSprite("item");
			IconDynAtlasManager.Instance.SetSprite(packedSprite, item.m_AtlasPath, item.m_SpriteName);
			uint item2 = HeroData.Instance.GetItem(this.refreshItemId);
			if (item2 < this.refreshItemNum)
			{
				this.spriteLink.GetTransform("coin").gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("item"), "static.mysteriousStore.noEnough", new object[]
				{
					item2,
					this.refreshItemNum
				});
			}
			else
			{
				this.spriteLink.GetTransform("coin").gameObject.SetActive(false);
				LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("item"), "static.mysteriousStore.item", new object[]
				{
					this.refreshItemNum,
					"[00ff00]" + item2 + "[-]"
				});
			}
		}
		// The extra parameter cost is drawn as a consumption icon plus its amount. These are set
		// once and not updated by Refresh.
		UIHelper.InitConsumeSprite(this.spriteLink.GetPackedSprite("param"), (EConsumptionParams)((int)num), false);
		this.spriteLink.GetSpriteText("param").text = string.Empty + num2;
		// The discount is fetched before Refresh runs, so rows built afterwards use it.
		this.nowDiscount = LuaCalcValue.GetDiscount(this.nowShopType);
		this.Refresh();
	}

	/// <summary>
	/// Updates the gold, coin and soul-stone counters and redraws the refresh-cost line in the same
	/// way OnStart does. It returns early when spriteLink is null, which is the case before Awake.
	/// </summary>
	public override void Refresh()
	{
		base.Refresh();
		if (this.spriteLink == null)
		{
			return;
		}
		this.spriteLink.GetSpriteText("gold").text = string.Empty + HeroData.Instance.GetRoleGold();
		this.spriteLink.GetSpriteText("coin").text = string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin);
		this.spriteLink.GetSpriteText("hun").text = string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SoulStone);
		if (this.refreshItemId != 0u && this.refreshItemNum != 0u)
		{
			uint item = HeroData.Instance.GetItem(this.refreshItemId);
			if (item < this.refreshItemNum)
			{
				this.spriteLink.GetTransform("coin").gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("item"), "static.mysteriousStore.noEnough", new object[]
				{
					item,
					this.refreshItemNum
				});
			}
			else
			{
				this.spriteLink.GetTransform("coin").gameObject.SetActive(false);
				LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("item"), "static.mysteriousStore.item", new object[]
				{
					this.refreshItemNum,
					"[00ff00]" + item + "[-]"
				});
			}
		}
	}

	/// <summary>
	/// Destroys this store panel in the UI module layer.
	/// </summary>
	private void OnClickClose(GameObject go)
	{
		GameSceneController.Instance.DestroyGO(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, GameSceneController.GO_TYPE.STORE);
	}

	/// <summary>
	/// Destroys every STORE object in the UI module layer, not just this one.
	/// </summary>
	private void OnClickBackToCity()
	{
		GameSceneController.Instance.DestroyAllGO(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, GameSceneController.GO_TYPE.STORE);
	}

	/// <summary>
	/// Rebuilds the rows currently shown so that they pick up changed data.
	/// </summary>
	public override void RefreshSpec()
	{
		base.RefreshSpec();
		if (this.scrollList != null)
		{
			this.scrollList.gridDyn.ReInitAllShowedItems(0);
		}
	}

	/// <summary>
	/// Setting buy_flag to 1 makes InitGO disable the row's buy button. The count check keeps a
	/// stale currentIndex from indexing past the list.
	/// </summary>
	public void OnRecvBuyNpcShopAck()
	{
		if (this.shopInfoDB != null && this.shopInfoDB.shop_item.Count > this.currentIndex)
		{
			this.shopInfoDB.shop_item[this.currentIndex].buy_flag = 1u;
		}
		if (this.scrollList != null)
		{
			this.scrollList.gridDyn.ReInitAllShowedItems(0);
		}
	}

	private void OnClickRefreshBtn()
	{
		if (GSNetManager.Instance != null)
		{
			GSNetManager.Instance.SendCGRefreshNpcShopReq(this.nowShopType);
		}
	}

	private void ConfirmRefreshShopInfo(object obj)
	{
		if (GSNetManager.Instance != null)
		{
			GSNetManager.Instance.SendCGRefreshNpcShopReq(this.nowShopType);
		}
	}

	/// <summary>
	/// Throws if no shop info has arrived yet.
	/// </summary>
	public int GetContentCount()
	{
		return this.shopInfoDB.shop_item.Count;
	}

	/// <summary>
	/// Builds one row from the shop entry at index. The loot categories are checked in a fixed
	/// order, and only the first non-empty one is used. num is the number of entries in that
	/// category, except for template_awards, where it is the first award's num. For example, loot
	/// with 3 equips uses the first equip's template and shows 3. The method returns null when the
	/// entry can't be resolved.
	/// </summary>
	public GameObject FetchGO(int index)
	{
		if (index >= this.shopInfoDB.shop_item.Count)
		{
			UnityEngine.Debug.LogError("Index out of count!");
			return null;
		}
		PBNpcShopUnitDB pBNpcShopUnitDB = this.shopInfoDB.shop_item[index];
		PBLootReward loot = pBNpcShopUnitDB.loot;
		int num = 0;
		uint templateId = 0u;
		if (loot.equips.Count > 0)
		{
			templateId = loot.equips[0].template_id;
			num = loot.equips.Count;
		}
		else if (loot.form_book.Count > 0)
		{
			templateId = loot.form_book[0].template_id;
			num = loot.form_book.Count;
		}
		else if (loot.org_air.Count > 0)
		{
			templateId = loot.org_air[0].template_id;
			num = loot.org_air.Count;
		}
		else if (loot.skill.Count > 0)
		{
			templateId = loot.skill[0].template_id;
			num = loot.skill.Count;
		}
		else if (loot.warrior_cards.Count > 0)
		{
			templateId = loot.warrior_cards[0].base_warrior.template_id;
			num = loot.warrior_cards.Count;
		}
		else if (loot.words.Count > 0)
		{
			templateId = loot.words[0].template_id;
			num = loot.words.Count;
		}
		else if (loot.template_awards.Count > 0)
		{
			templateId = loot.template_awards[0].template_id;
			num = (int)loot.template_awards[0].num;
		}
		ItemBase item = ConfigInstance.Instance().GetItem(templateId);
		if (item == null)
		{
			UnityEngine.Debug.LogError("Item not found in lootReward!");
			return null;
		}
		// The row comes from the pool, and ReleaseGO returns it there.
		GameObject gameObject = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng_Res);
		SpriteLink component = gameObject.GetComponent<SpriteLink>();
		LanguageManager.Instance.SetSpriteTextWithStringId(component.GetSpriteText("btnLabel"), "store.store.buy", null);
		LanguageManager.Instance.SetSpriteText(component.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
		Transform transform = component.GetTransform("sign");
		transform.gameObject.SetActive(false);
		// The description and the "sign" badge depend on ItemType. Types 11, 21, 41, 51 and 71
		// show the explain text with a badge. Type 31 shows a badge and a recruit cost computed
		// from quality. Type 10 shows a level-1 equipment stat. Type 30 shows a growth trait. Type
		// 60 shows a gem stat. Any other type shows the effect text.
		switch (item.ItemType)
		{
		case 11:
		case 21:
		case 41:
		case 51:
		case 71:
			LanguageManager.Instance.SetSpriteText(component.GetSpriteText("desc"), item.explain);
			transform.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(component.GetTransform("sign").FindChild("Label").GetComponent<UILabel>(), "static.notfull", null);
			break;
		case 31:
			transform.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(component.GetTransform("sign").FindChild("Label").GetComponent<UILabel>(), "acupoint.hun", null);
			LanguageManager.Instance.SetSpriteTextWithStringId(component.GetSpriteText("desc"), "static.mysRecuritDesc", new object[]
			{
				LuaCalcValue.CalcGetRecuritCost(item.Quality)
			});
			break;
		case 10:
		{
			WrapEquip wrapEquip = new WrapEquip(null);
			wrapEquip.equip = new PBEquip();
			wrapEquip.equip.template_id = templateId;
			wrapEquip.equip.level = 1u;
			wrapEquip.equip.id = null;
			// Stars come from quality. For example, quality 3 gives (3-1)*10 = 20, and quality 1
			// gives 0.
			wrapEquip.equip.stars = ((item.Quality - 1u) * 10u > 0u) ? ((item.Quality - 1u) * 10u) : 0u;
			EquipTemplate equipById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
			if (equipById == null)
			{
				return null;
			}
			string str = LanguageManager.Instance.GetTextById(((EWarriorIntProps)equipById.propType1).ToString()) + ": +" + LuaCalcValue.CalcEquipProp(wrapEquip);
			LanguageManager.Instance.SetSpriteText(component.GetSpriteText("desc"), str);
			break;
		}
		case 30:
		{
			WarriorBase warriorById = ConfigInstance.Instance().GetWarriorById(item.SublistID);
			if (warriorById == null)
			{
				return null;
			}
			LanguageManager.Instance.SetSpriteTextWithStringId(component.GetSpriteText("desc"), string.Empty + (EWarriorTraits)warriorById.growthTrait, null);
			break;
		}
		case 60:
		{
			GemBase gemById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(item.SublistID);
			if (gemById != null)
			{
				string textById = LanguageManager.Instance.GetTextById(string.Empty + gemById.propType);
				// Prop types 821 and 823 are shown as percentages: propValue / PERCENT_BASE * 100
				// with two decimals. For example, a propValue of one tenth of PERCENT_BASE shows
				// "+10.00%". Other props show the raw value.
				if (gemById.propType == 821u || gemById.propType == 823u)
				{
					LanguageManager.Instance.SetSpriteText(component.GetSpriteText("desc"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)gemById.propType).ToString()) + "+" + ((float)gemById.propValue / (float)Consts.PERCENT_BASE * 100f).ToString("f2") + "%");
				}
				else
				{
					LanguageManager.Instance.SetSpriteText(component.GetSpriteText("desc"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)gemById.propType).ToString()) + "+" + gemById.propValue);
				}
			}
			break;
		}
		default:
			LanguageManager.Instance.SetSpriteText(component.GetSpriteText("desc"), item.effect);
			break;
		}
		UISprite packedSprite = component.GetPackedSprite("moneyType01");
		UISprite packedSprite2 = component.GetPackedSprite("moneyType02");
		UIHelper.InitConsumeSprite(packedSprite, (EConsumptionParams)pBNpcShopUnitDB.consume_param, false);
		UIHelper.InitConsumeSprite(packedSprite2, (EConsumptionParams)pBNpcShopUnitDB.consume_param, false);
		uint consume_value = 0u;
		component.GetSpriteText("notGoldPrice").text = string.Empty;
		// A row flagged with discount 1 is discounted only when the shop discount is nonzero. The
		// product is truncated to uint. The original price is then shown and the current price is
		// moved down 18.5 units to sit below it.
		if (pBNpcShopUnitDB.discount == 1u && this.nowDiscount != 0u)
		{
			consume_value = (uint)(pBNpcShopUnitDB.consume_value * (this.nowDiscount / 10000f));
			component.GetTransform("primiPrice").gameObject.SetActive(true);
			component.GetTransform("nowPrice").gameObject.SetActive(true);
			component.GetTransform("nowPrice").localPosition = new Vector3(0f, -18.5f, 0f);
			component.GetSpriteText("primiPrice").text = string.Empty + pBNpcShopUnitDB.consume_value;
			component.GetSpriteText("price").text = string.Empty + consume_value;
		}
		else
		{
			consume_value = pBNpcShopUnitDB.consume_value;
			component.GetSpriteText("price").text = string.Empty + consume_value;
			component.GetTransform("primiPrice").gameObject.SetActive(false);
			component.GetTransform("nowPrice").gameObject.SetActive(true);
			component.GetTransform("nowPrice").localPosition = Vector3.zero;
		}
		UISprite packedSprite3 = component.GetPackedSprite("icon");
		IconDynAtlasManager.Instance.SetSprite(packedSprite3, item.m_AtlasPath, item.m_SpriteName);
		UISprite packedSprite4 = component.GetPackedSprite("quality");
		UIHelper.SetQualitySpriteByQuality(packedSprite4, item.Quality);
		UISprite packedSprite5 = component.GetPackedSprite("bg");
		UIHelper.SetQualityBGByQuality(packedSprite5, item.Quality);
		Transform transform2 = component.GetTransform("hot");
		transform2.gameObject.SetActive(false);
		// The check button carries the id that OnClickCheck unboxes as uint. That is the rob
		// info's template id for type 11, SublistID for type 31, and ItemID for the rest.
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(component.GetButton("check").gameObject);
		uIButtonMessage.functionName = "OnClickCheck";
		uIButtonMessage.target = base.gameObject;
		if (item.ItemType == 11u)
		{
			RobInfoBase robInfoByEquleFlag = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(EItemType.IT_EquipFragment, item.EqualityFlag);
			if (robInfoByEquleFlag == null)
			{
				return null;
			}
			uIButtonMessage.data = robInfoByEquleFlag.templateId;
		}
		else if (item.ItemType == 31u)
		{
			uIButtonMessage.data = item.SublistID;
		}
		else
		{
			uIButtonMessage.data = item.ItemID;
		}
		// The buy button carries the boxed int row index, which OnClickBuyBtn unboxes as int.
		uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(component.GetButton("buy").gameObject);
		uIButtonMessage.functionName = "OnClickBuyBtn";
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.data = index;
		// A zero count leaves the count label empty.
		if (num > 0)
		{
			component.GetSpriteText("num").text = string.Empty + num;
		}
		else
		{
			component.GetSpriteText("num").text = string.Empty;
		}
		return gameObject;
	}

	private void OnClickCheck(GameObject go)
	{
		UIButtonMessage component = go.GetComponent<UIButtonMessage>();
		uint item = (uint)component.data;
		GameSceneController.Instance.ShowItem(item);
	}

	/// <summary>
	/// Always requests a quantity of 1 for the clicked row.
	/// </summary>
	private void OnClickBuyBtn(GameObject go)
	{
		UIButtonMessage component = go.GetComponent<UIButtonMessage>();
		this.currentIndex = (int)component.data;
		if (GSNetManager.Instance)
		{
			GSNetManager.Instance.SendCGBuyNpcShopReq(this.nowShopType, (uint)this.currentIndex, 1u);
		}
	}

	/// <summary>
	/// Refreshes a row that is already built. It shows how many of the first template award the
	/// hero owns, or blanks that text when there is none or its id is 0. The buy button is enabled
	/// only while buy_flag is 0.
	/// </summary>
	public void InitGO(int index)
	{
		GameObject gOByIndex = this.scrollList.gridDyn.GetGOByIndex(index);
		SpriteLink component = gOByIndex.GetComponent<SpriteLink>();
		PBLootReward loot = this.shopInfoDB.shop_item[index].loot;
		uint num = 0u;
		if (loot.template_awards.Count > 0)
		{
			num = loot.template_awards[0].template_id;
		}
		if (num == 0u)
		{
			component.GetSpriteText("own").text = string.Empty;
		}
		else
		{
			uint item = HeroData.Instance.GetItem(num);
			LanguageManager.Instance.SetSpriteTextWithStringId(component.GetSpriteText("own"), "store.own", new object[]
			{
				item
			});
		}
		if (this.shopInfoDB.shop_item[index].buy_flag == 0u)
		{
			component.GetButton("buy").isEnabled = true;
		}
		else
		{
			component.GetButton("buy").isEnabled = false;
		}
	}

	public void ReleaseGO(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	/// <summary>
	/// Returns the first template award with a nonzero num, or null if every award is zero or the
	/// list is empty.
	/// </summary>
	private PBTemplateItemLootAward GetTemplateByLootReward(PBLootReward reward)
	{
		for (int i = 0; i < reward.template_awards.Count; i++)
		{
			PBTemplateItemLootAward pBTemplateItemLootAward = reward.template_awards[i];
			if (pBTemplateItemLootAward.num != 0u)
			{
				return pBTemplateItemLootAward;
			}
		}
		return null;
	}

	/// <summary>
	/// While the refresh end time is ahead of server time, the label shows the seconds left.
	/// Because that is checked first, the unsigned subtraction can't wrap. Once the end time
	/// passes, the label is hidden and info is requested again on every one-second check until a
	/// reply moves refresh_end_time forward.
	/// </summary>
	private void RefreshLastTime()
	{
		if (this.shopInfoDB != null)
		{
			if (this.shopInfoDB.refresh_end_time > LocalServerTimeManager.Instance.GetNowTime())
			{
				if (this.refreshText != null && this.timeText != null)
				{
					this.refreshText.gameObject.SetActive(true);
					this.timeText.text = string.Empty + Utility.IntToTime((int)(this.shopInfoDB.refresh_end_time - LocalServerTimeManager.Instance.GetNowTime()));
				}
			}
			else
			{
				this.refreshText.gameObject.SetActive(false);
				this.timeText.text = string.Empty;
				if (GSNetManager.Instance)
				{
					GSNetManager.Instance.SendCGNpcShopInfoReq(this.nowShopType);
				}
			}
		}
	}

	/// <summary>
	/// Closes the store panel and the modal dialog when the shop's end time has been reached. Shop
	/// type 0 is never closed this way.
	/// </summary>
	private void RefreshEndTime()
	{
		if (this.shopInfoDB != null && this.shopInfoDB.end_time <= LocalServerTimeManager.Instance.GetNowTime() && this.nowShopType != 0u)
		{
			GameSceneController.Instance.DestroyGO(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, GameSceneController.GO_TYPE.STORE);
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}
	}

	/// <summary>
	/// Subtracting 1 instead of resetting keeps the overshoot. For example, 1.03 seconds leaves
	/// 0.03 toward the next check.
	/// </summary>
	private void Update()
	{
		this.m_fElapse += Time.deltaTime;
		if (this.m_fElapse >= 1f)
		{
			this.RefreshLastTime();
			this.RefreshEndTime();
			this.m_fElapse -= 1f;
		}
	}
}
