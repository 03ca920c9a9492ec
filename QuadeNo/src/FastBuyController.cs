/*
 * Shows a quick-purchase dialog for one of several daily-limited resources or retries, prices it
 * from config tables or Lua calculations, and sends the purchase request to the server. A caller
 * picks the purchase kind with SetInitParam, which checks the daily limit and then builds the
 * dialog. Button clicks come back through UIButtonMessage callbacks that are looked up by method
 * name. When the player's gold is below the price, the same instance switches to a recharge panel
 * that previews a reward list. The kind, its extra parameter and the last granted amount stay in
 * fields, so a later success reply can be matched and announced.
 */
using System.Collections;
using protocol;
using data;
using UnityEngine;

public class FastBuyController : MonoBehaviour {
	private static FastBuyController instance = null;

	/// <summary>
	/// Lazily creates a host GameObject carrying this component on first access; OnDestroy clears
	/// the field, so the next access builds a fresh one.
	/// </summary>
	public static FastBuyController Instance {
		get {
			if(instance == null)
			{
				GameObject go = new GameObject("FastBuyController");
				instance = go.AddComponent<FastBuyController>();
			}
			return instance;
		}
	}

	/// <summary>
	/// Set by SetInitParam and read again by SureBuy and OnRecvBuySuccess, so it must describe the
	/// dialog that is currently open.
	/// </summary>
	private EFastBuyType mBuyType;
	/// <summary>
	/// A boxed uint holding the instance id for the monster-kill-times kinds; the (uint) unboxing
	/// throws InvalidCastException for any other boxed type and NullReferenceException for null.
	/// </summary>
	private object mData;
	/// <summary>
	/// Created once and reused for every later dialog; nothing in this class sets it back to null,
	/// so a null check on it only tells whether a buy dialog was ever built.
	/// </summary>
	private GameObject nowBuyGO;
	private GameObject nowRechargeGO;
	private string unit_Ge;
	private string unit_Ci;
	private string unit_Dian;
	
	private uint myVipLevel;
	private ERemindTipType tipType;
	
	/// <summary>
	/// When true, the dialog uses the plain buy text instead of the recover text that names the
	/// resource.
	/// </summary>
	private bool mJustBuy = false;

	/// <summary>
	/// Caches localized unit suffixes that are appended to granted amounts in the dialog text.
	/// </summary>
	void Awake()
	{
		unit_Ge = LanguageManager.Instance.GetTextById("static.ge");
		unit_Ci = LanguageManager.Instance.GetTextById("static.ci");
		unit_Dian = LanguageManager.Instance.GetTextById("static.dian");
	}

	void OnDestroy()
	{
		instance = null;
	}
	
	/// <summary>
	/// Stores the kind, tip type, optional parameter and text mode, then builds the dialog at once,
	/// so every field has to be set before Init reads it.
	/// </summary>
	public void SetInitParam(EFastBuyType fastBuyType, ERemindTipType tipType, object data = null, bool justBuy = false)
	{
		this.mBuyType = fastBuyType;
		this.mData = data;
		this.tipType = tipType;
		mJustBuy = justBuy;
		Init();
	}

	private void Init()
	{
		// Cached here and also used by InitRechargeGO for the next-level lookup, so the recharge
		// panel relies on an earlier Init.
		myVipLevel = ConfigInstance.Instance().GetMyVIPLV();
		
		string buytype = LanguageManager.Instance.GetTextById(mBuyType.ToString());
		// uint.MaxValue means no limit; only the WrestSlotTimes case replaces it from VIP config,
		// so every other kind passes the limit check below.
		uint maxTimes = uint.MaxValue;
		uint nowTimes = 0;
		switch(mBuyType)
		{
		case EFastBuyType.FastBuy_ActionForce:
			nowTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_FastBuyActionForce);
			break;
		case EFastBuyType.FastBuy_AuthenticAir:
			nowTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_FastBuyAuthenticAir); 
			break;
		case EFastBuyType.FastBuy_Coins:
			nowTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_FastBuyCoins); 
			break;
		case EFastBuyType.FastBuy_NormalInstanceMonsterKillTimes:
			nowTimes = HeroData.Instance.GetAddMonsterKillTimesBuyTimes((uint)mData);
			break;
		case EFastBuyType.FastBuy_HeroIslandIncLimit:
			nowTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_SwordArenaExtraBuyTimes); 
			break;
		case EFastBuyType.FastBuy_HardInstanceMonsterKillTimes:
			nowTimes = HeroData.Instance.GetAddMonsterKillTimesBuyTimes((uint)mData);
			break;
		// The VIP table may lower maxTimes through the ref argument, based on the cached VIP
		// level.
		case EFastBuyType.FastBuy_WrestSlotTimes:
			((VIPControlConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl)).GetParamFuncParam(EVIPControlType.VCT_WrestSlotFastBuyTime, myVipLevel, ref maxTimes);
			nowTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_WrestSlotFastBuyTime);
			break;
		case EFastBuyType.FastBuy_BloodFightRevive:
			nowTimes = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTimes);
			break;
		}
		
		// Example: with a VIP limit of 3 and 3 purchases already made today, the limit message is
		// shown and no dialog opens.
		if(maxTimes <= nowTimes)
		{
			ISceneController.Instance.ShowErrorGO( LanguageManager.Instance.GetTextByIdWithArgs("fastbuy.timesLimit", new object[]{buytype}) ,string.Empty);
			return;
		}
		
		InitBuyGO( maxTimes, nowTimes );
		
	}

	/// <summary>
	/// Amount granted by the purchase currently shown, kept so OnRecvBuySuccess can report it after
	/// the dialog closes.
	/// </summary>
	private uint lastRecoverValue;
	private void InitBuyGO(uint maxBuyTimes, uint nowTimes)
	{
		// Cannot wrap below zero, because Init only calls this when nowTimes < maxBuyTimes; with
		// the default limit it is a huge count, and it is displayed only for WrestSlotTimes.
		uint leftTimes = maxBuyTimes - nowTimes;
		string buytype = LanguageManager.Instance.GetTextById(mBuyType.ToString());
		string unit = string.Empty;
		
		PBUIntPair p = null;
		
		// The first pass prices the current purchase by today's count: p.first is the gold cost,
		// which becomes the buy button's data and is compared with gold in SureBuy, and p.second
		// is the amount granted.
		switch(mBuyType)
		{
		case EFastBuyType.FastBuy_ActionForce:
			p = LuaCalcValue.CalcTiliCostAndGive(nowTimes);
			unit = unit_Dian;
			break;
		case EFastBuyType.FastBuy_AuthenticAir:
			// Re-reads the same daily counter that Init used, so the index equals nowTimes.
			FastBuyBase fb = ((FastBuyConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy)).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_FastBuyAuthenticAir));
			ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(fb.consumptionId);
			// A missing consumption entry returns before any dialog is shown.
			if (ct == null)
			{
				return;
			}
			
			uint fblowMoney = ct.GetConsumptionParamByType(EConsumptionParams.CP_Gold);
			p = new PBUIntPair();
			p.first = fblowMoney;
			p.second = fb.val;
			unit = unit_Dian;
			break;
		case EFastBuyType.FastBuy_Coins:
			p = LuaCalcValue.CalcCoinCostAndGive(nowTimes);
			break;
		case EFastBuyType.FastBuy_NormalInstanceMonsterKillTimes:
		case EFastBuyType.FastBuy_HardInstanceMonsterKillTimes:
			// Re-queries the counter for the instance in mData, which matches the nowTimes that
			// Init computed.
			p = LuaCalcValue.CalcDungeonChallengeTimesCostAndGive(HeroData.Instance.GetAddMonsterKillTimesBuyTimes((uint)mData));
			unit = unit_Ci;
			break;
		case EFastBuyType.FastBuy_HeroIslandIncLimit:
			p = LuaCalcValue.CalcSwordChallengeTimesCostAndGive( nowTimes );
			unit = unit_Ci;
			break;
		case EFastBuyType.FastBuy_WrestSlotTimes:
			FastBuyBase fb2 = ((FastBuyConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy)).GetFastBuyBaseById((uint)mBuyType, (int)nowTimes);
			ConsumptionTemplate ct2 = ConfigInstance.Instance().GetConsumption(fb2.consumptionId);
			if (ct2 == null)
			{
				return;
			}
			
			uint fblowMoney2 = ct2.GetConsumptionParamByType(EConsumptionParams.CP_Gold);
			p = new PBUIntPair();
			p.first = fblowMoney2;
			p.second = fb2.val;
			unit = unit_Ci;
			break;
		case EFastBuyType.FastBuy_BloodFightRevive:
			FastBuyBase fb3 = ((FastBuyConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy)).GetFastBuyBaseById((uint)mBuyType, (int)nowTimes);
			ConsumptionTemplate ct3 = ConfigInstance.Instance().GetConsumption(fb3.consumptionId);
			if (ct3 == null)
			{
				return;
			}
			
			uint fblowMoney3 = ct3.GetConsumptionParamByType(EConsumptionParams.CP_Gold);
			p = new PBUIntPair();
			p.first = fblowMoney3;
			p.second = fb3.val;
			unit = unit_Ci;
			break;
		}
		
		lastRecoverValue = p.second;
		
		// The prefab is instantiated only once; later calls rebind the labels and buttons on the
		// same object.
		if(nowBuyGO == null)
		{
			nowBuyGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_052KuaiJieGouMai)) as GameObject;
		}
		
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowBuyGO);
		
		SpriteLink sl = nowBuyGO.GetComponent<SpriteLink>();
		
		// The closeBtn variable is reused for every button binding below; each call returns the
		// message component on that button, and functionName must match a method of this class
		// because it is invoked by name.
		UIButtonMessage closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("closeBtn").gameObject);
		closeBtn.target = this.gameObject;
		closeBtn.functionName = "OnClickClose";
		
		
		GameObject useBtn = sl.GetButton("useBtn").gameObject;
		// The use button stays hidden unless the player holds a matching recovery item.
		useBtn.gameObject.SetActive(false);
		
		PBUIntPair pairUse = null;
		// The second pass fills the secondary label and prices the purchase after this one (count
		// + 1) for the next-step line; BloodFightRevive leaves pairUse null, so no next-step line
		// is written.
		switch(mBuyType)
		{
		case EFastBuyType.FastBuy_ActionForce:
			uint tiliCost1 = HeroData.Instance.GetItem(Consts.TiLiDan);
			uint tiliCost2 = HeroData.Instance.GetItem(Consts.biggerTiLiDan);
			uint tiliCost3 = HeroData.Instance.GetItem(Consts.biggestTiLiDan);
			
			// The three item counts are summed only to decide whether the use button appears.
			uint totalCost = tiliCost1 + tiliCost2 + tiliCost3;
			if(totalCost > 0)
			{
				Transform buyBtnTran = sl.GetButton("buyBtn").transform;
				// Shifts the buy button left so it sits beside the now-visible use button.
				buyBtnTran.localPosition = new Vector3(-150, buyBtnTran.localPosition.y,0);
				
				
				useBtn.SetActive(true);
				closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(useBtn);
				closeBtn.target = this.gameObject;
				closeBtn.functionName = "OnClickUseRecover";
				
				// The first held item in this order is the one used on click.
				if(tiliCost1 > 0)
				{
					closeBtn.data = Consts.TiLiDan;
				}
				else if(tiliCost2 > 0)
				{
					closeBtn.data = Consts.biggerTiLiDan;
				}
				else if(tiliCost3 > 0)
				{
					closeBtn.data = Consts.biggestTiLiDan;
				}
				
				LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("useBtnLabel"), "static.useTiLiDan" );
			}
			
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("otheroperation"), "fastbuy.actionForcePoint" );
			pairUse = LuaCalcValue.CalcTiliCostAndGive( nowTimes + 1);
			break;
		case EFastBuyType.FastBuy_AuthenticAir:
			uint water = HeroData.Instance.GetItem(Consts.ZhenQiDan);
			uint bigCup = HeroData.Instance.GetItem(Consts.biggerZhenQiDan);
			uint biggestCup = HeroData.Instance.GetItem(Consts.biggestZhenQiDan);
			
			uint totalAuth = water + bigCup + biggestCup;
			if(totalAuth > 0)
			{
				Transform buyBtnTran = sl.GetButton("buyBtn").transform;
				buyBtnTran.localPosition = new Vector3(-150, buyBtnTran.localPosition.y,0);
				
				
				useBtn.SetActive(true);
				closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(useBtn);
				closeBtn.target = this.gameObject;
				closeBtn.functionName = "OnClickUseRecover";
				
				if(water > 0)
				{
					closeBtn.data = Consts.ZhenQiDan;
				}
				else if(bigCup > 0)
				{
					closeBtn.data = Consts.biggerZhenQiDan;
				}
				else if(biggestCup > 0)
				{
					closeBtn.data = Consts.biggestZhenQiDan;
				}
				
				LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("useBtnLabel"), "static.useJingLiDan" );
			}
			
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("otheroperation"), "fasdbuy.authenticAirPoint" );
			// Same config lookup as in the first pass, but one purchase ahead.
			FastBuyBase fb = ((FastBuyConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy)).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_FastBuyAuthenticAir) + 1);
			ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(fb.consumptionId);
			if (ct == null)
			{
				return;
			}
			
			uint fblowMoney = ct.GetConsumptionParamByType(EConsumptionParams.CP_Gold);
			pairUse = new PBUIntPair();
			pairUse.first = fblowMoney;
			pairUse.second = fb.val;
			break;
		case EFastBuyType.FastBuy_Coins:
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("otheroperation"), "fastbuy.coinPoint" );
			pairUse = LuaCalcValue.CalcCoinCostAndGive( nowTimes + 1);
			break;
		case EFastBuyType.FastBuy_NormalInstanceMonsterKillTimes:
		case EFastBuyType.FastBuy_HardInstanceMonsterKillTimes:
		// FastBuy_HeroInstanceMonsterKillTimes only reaches here if a caller skips Init's checks; Init and the first
		// switch have no case for it.
		case EFastBuyType.FastBuy_HeroInstanceMonsterKillTimes:
		LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("otheroperation"), "fastbuy.fbPoint" );
			pairUse = LuaCalcValue.CalcDungeonChallengeTimesCostAndGive( nowTimes + 1);
			break;
		case EFastBuyType.FastBuy_HeroIslandIncLimit:
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("otheroperation"), "fastbuy.heroIslandPoint" );
			pairUse = LuaCalcValue.CalcSwordChallengeTimesCostAndGive( nowTimes + 1);
			break;
		case EFastBuyType.FastBuy_WrestSlotTimes:
			if ( nowTimes <= maxBuyTimes )
			{
				FastBuyBase fb2 = ((FastBuyConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy)).GetFastBuyBaseById((uint)mBuyType, (int)nowTimes + 1);
				ConsumptionTemplate ct2 = ConfigInstance.Instance().GetConsumption(fb2.consumptionId);
				if (ct2 == null)
				{
					return;
				}
				
				uint fblowMoney2 = ct2.GetConsumptionParamByType(EConsumptionParams.CP_Gold);
				pairUse = new PBUIntPair();
				pairUse.first = fblowMoney2;
				pairUse.second = fb2.val;
			}
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("otheroperation"), "fastbuy.wrestSlotPoint" );
			break;
		case EFastBuyType.FastBuy_BloodFightRevive:
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("otheroperation"), "fastbuy.bloodFightPoint" );
			break;
		default:
			Debug.LogError("Uncontain buy type!");
			break;
		}
		
		//购买下次进度
		if ( pairUse != null )
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("times"), "fastbuy.buydesc2NextPoint",new object[]{pairUse.first, pairUse.second + unit + buytype});
		
		//当前意犹未尽
		if ( mBuyType == EFastBuyType.FastBuy_BloodFightRevive )
		{
			// Revive shows its cost on its own label, so the general description is blanked.
			sl.GetSpriteText("desc").text = string.Empty;
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("bloodFight"), "fastbuy.bloodFight",new object[]{p.first}); 
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("title"), "fastbuy.bloodFight.title" );
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("buyBtnLabel"), "fastbuy.bloodFight.btn" );
		}
		else if ( !mJustBuy  )
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("desc"), "fastbuy.recoverdesc2",new object[]{buytype, p.first, p.second + unit + buytype});
		else
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("desc"), "fastbuy.buydesc2",new object[]{ p.first, p.second + unit + buytype});
		
		// The buy button carries the current gold cost as a boxed uint, and OnClickBuy unboxes it
		// as the same type.
		closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("buyBtn").gameObject);
		closeBtn.target = this.gameObject;
		closeBtn.functionName = "OnClickBuy";
		closeBtn.data = p.first;
		
		// Runs after the next-step text, so for this kind the remaining-times count overwrites the
		// "times" label.
		if(mBuyType == EFastBuyType.FastBuy_WrestSlotTimes)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("times"), "fastbuy.times", new object[]{leftTimes});
		}
	}
	
	/// <summary>
	/// Public so it can be opened directly; SureBuy also opens it when gold is short. It reads
	/// myVipLevel, which is set by an earlier Init.
	/// </summary>
	public void InitRechargeGO()
	{
		if(nowRechargeGO == null)
		{
			nowRechargeGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_57YuanBaoBuZu)) as GameObject;
		}
		
		
		// When a buy dialog was built, DestroyAndShow replaces it with the recharge panel;
		// otherwise the panel opens as a new modal.
		if(nowBuyGO != null)
        {
            GameSceneController.Instance.DestroyAndShow(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowRechargeGO);
        }
        else
        {
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowRechargeGO);
		}
		
		
		SpriteLink sl = nowRechargeGO.GetComponent<SpriteLink>();
		
		UIButtonMessage closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("closeBtn").gameObject);
		closeBtn.target = this.gameObject;
		closeBtn.functionName = "OnClickClose";
		
		closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("rechargeBtn").gameObject);
		closeBtn.target = this.gameObject;
		closeBtn.functionName = "OnClickRecharge";
		
		uint dropID = 0;
		// Players who have recharged before see their progress to the next VIP level; everyone
		// else sees the first-recharge offer.
		if(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_TotalRecharge) > 0)
		{
			uint maxVipLevel = ConfigInstance.Instance().GetMaxVIPLevel();
			
			if(myVipLevel < maxVipLevel)
			{
				// The reward previewed is the next VIP level's gift, resolved gift → item → box
				// (via SublistID) → loot id; a miss at any step returns without filling slots.
				GiftTemplate gift = ((GiftConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift)).GetVIPGiftTemplateByVIPLevel(myVipLevel + 1);
				VIPLevelTemplate vip = ((VIPLevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPLevel)).GetVIPLevelTemplateByLevel(myVipLevel + 1);
				if (vip == null)
				{
					return;
				}
				
				// Example: a next level needing 500 with 320 VIP experience shows 180. This text
				// is set before the gift checks, so it stays even when a later lookup returns
				// early.
				uint needGold = (uint)(vip.m_NeedMoney - HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_VipExp));
				LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("desc"), "fastrecharge.nextvip", new object[]{needGold, vip.m_VIPLevel} );
				
				if (gift == null)
				{
					return;
				}
				
				ItemBase ib = ConfigInstance.Instance().GetItem(gift.lootID);
				if (ib == null)
				{
					return;
				}
				
				BoxBase boxBase = ((BoxConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box)).GetBoxById(ib.SublistID);
				if (boxBase == null)
				{
					return;
				}
				dropID = boxBase.lootId;
				
			}
			else
			{
				// At the top VIP level there is no next gift, so a generic modal with recharge and
				// cancel buttons is shown, the loot list is skipped, and OnClickBtn handles the
				// answer.
				GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("fastrecharge.lackgold"), LanguageManager.Instance.GetTextById("store.recharge"),LanguageManager.Instance.GetTextById("static.cancel"),OnClickBtn);
				return;
			}
		}
		else
		{
			LanguageManager.Instance.SetSpriteTextWithStringId( sl.GetSpriteText("desc"), "fastrecharge.firstrecharge" );
			
			// The constant's first element is itself a list, and its element at index 1 is parsed
			// as the loot id. dropID stays 0 if either level is missing or too short, and
			// uint.Parse throws FormatException on non-numeric text.
			ArrayList a = ConfigInstance.Instance().SCGetConstantArrayById(2100);
			if(a != null && a.Count > 0)
			{
				a = a[0] as ArrayList;
			}
			if(a != null && a.Count > 1)
			{
				dropID =uint.Parse(a[1].ToString());
			}
			
		}
		

		// Without a loot entry the slots keep whatever they showed before.
		LootBase lootBase = ConfigInstance.Instance().GetLoot(dropID);
		if (lootBase == null)
		{
			return;
		}
		Transform[] tranArr = sl.GetTransformArr("items");
		int tranidx = 0;
		// Items fill the slots first and award parameters after them, in dictionary key order,
		// until the slots run out; zero counts and unknown items are skipped without using a slot.
		foreach(uint id in lootBase.allItems.Keys)
		{
			if(tranidx >= tranArr.Length)
				break;
			
			uint itemCount = lootBase.allItems[id];
			if(itemCount == 0)
				continue;
			
			ItemBase it = ConfigInstance.Instance().GetItem(id);
			if(it == null)
				continue;
			
			Transform t = tranArr[tranidx];
			LanguageManager.Instance.SetSpriteText(t.FindChild("L01").GetComponent<UILabel>(), it.m_ItemName);
			// The count label is written only for counts above 1.
			if(itemCount > 1)
			{
				t.FindChild("num").GetComponent<UILabel>().text = itemCount.ToString();
			}
			
			IconDynAtlasManager.Instance.SetSprite(t.FindChild("Icon").GetComponent<UISprite>(), it.m_AtlasPath,it.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality(t.FindChild("04").GetComponent<UISprite>(), it.Quality);
			
			// Item slots open the item's details, with the item id stored as data.
			closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(t.gameObject);
			closeBtn.target = this.gameObject;
			closeBtn.functionName = "OnClickCheckItem";
			closeBtn.data = id;
			
			tranidx++;
		}
		
		foreach(uint id in lootBase.allPrograms.Keys)
		{
			if(tranidx >= tranArr.Length)
				break;
			
			uint itemCount = lootBase.allPrograms[id];
			if(itemCount == 0)
				continue;

			string name = LanguageManager.Instance.GetTextById( ((EParamAwardType)id).ToString() );
			Transform t = tranArr[tranidx];
			LanguageManager.Instance.SetSpriteText(t.FindChild("L01").GetComponent<UILabel>(), name);
			if(itemCount > 1)
			{
				t.FindChild("num").GetComponent<UILabel>().text = itemCount.ToString();
			}
			
			UIHelper.InitRewardParamSprite(t.FindChild("Icon").GetComponent<UISprite>(), (EParamAwardType)id);
			// Award slots are not clickable; a message component left on this reused slot by an
			// earlier item is removed.
			UIButtonMessage uibm = t.GetComponent<UIButtonMessage>();
			if(uibm != null)
			{
				Destroy(uibm);
			}
			
			tranidx++;
		}
		
		// Centers the used slots 130 apart around x = 0. Example: 4 slots give startX = -(2 -
		// 0.5)*130 = -195, so positions -195, -65, 65, 195; 3 slots take the else branch, where
		// -(3-1)/2 is integer division giving -1, so -130, 0, 130.
		float startX = 0;
		float offsetX = 130;
		if( tranidx % 2 == 0 && tranidx != 0 )
		{
			startX = -(tranidx/2 - 0.5f)*offsetX;
		}
		else
		{
			startX = -(tranidx-1)/2 *offsetX;
		}
		
		// Slots past the last used one are hidden.
		for(int i = 0; i < tranArr.Length; i++)
		{
			if(i >= tranidx)
			{
				tranArr[i].gameObject.SetActive(false);
				continue;
			}
			
			if(tranArr[i] != null)
				tranArr[i].localPosition = new Vector3(startX + offsetX*i, tranArr[i].localPosition.y,tranArr[i].localPosition.z);
		}
		
	}
	
	private void OnClickClose()
	{
		// For the revive kind, refreshes the blood-fight panel's point display before the dialog
		// is dismissed.
		if(mBuyType == EFastBuyType.FastBuy_BloodFightRevive && BloodFightPanel.Instance != null)
		{
			BloodFightPanel.Instance.RefreshPointInfo();
		}
		
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}

	
	private void OnClickCheckItem(GameObject go)
	{
		// The data was set to the item id when the slot was bound.
		uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;

		GameSceneController.Instance.ShowItem(itemId);
	}
	
	private void OnClickBuy(GameObject go)
	{
		uint cost = (uint)go.GetComponent<UIButtonMessage>().data;
		
		SureBuy(cost);
	}
	
	private void SureBuy(uint costValue)
	{
		// Without enough gold, the recharge panel opens instead of the request being sent.
		if((uint)costValue > HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Gold))
		{
			InitRechargeGO();
			return;
		}
		
		CGFastBuyReq req = new CGFastBuyReq();
		req.fast_buy_type = (uint)mBuyType;
		
		// Only the monster-kill kinds send the instance id as a parameter; all other kinds send
		// just the type.
		if(mBuyType == EFastBuyType.FastBuy_HardInstanceMonsterKillTimes || mBuyType == EFastBuyType.FastBuy_NormalInstanceMonsterKillTimes)
			if(mData != null)//自己判断是否有值
				req.param.Add((uint)mData);
		
		GSNetManager.Instance.SendData("protocol.CGFastBuyReq", req,false);
	}
	
	private void OnClickRecharge()
	{
		// Closes the open modal first, which also refreshes blood-fight info for that kind, and
		// then opens the recharge screen.
		OnClickClose();
		
		var gObject = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
		
		GameSceneController.Instance.ShowGO(0, 8, gObject);
	}
	
	private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
	{
		// LEFT is the recharge button of the modal opened at the top VIP level.
		if(idx == ENModalButtonIndex.LEFT)
		{
			OnClickRecharge();
		}
		else
		{
			OnClickClose();
		}
	}
	
	/// <summary>
	/// Closes the buy dialog before checking the reply's type against the stored kind; on a
	/// mismatch it logs an error and shows no notice.
	/// </summary>
	public void OnRecvBuySuccess(uint buyType)
	{
		if(nowBuyGO != null)
		{
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}

        if ((uint)mBuyType != buyType)
		{
			Debug.LogError("Error BuyType");
			return;
		}
		switch(mBuyType)
		{
		case EFastBuyType.FastBuy_ActionForce:
		case EFastBuyType.FastBuy_AuthenticAir:
		case EFastBuyType.FastBuy_Coins:
		case EFastBuyType.FastBuy_HeroIslandIncLimit:
		case EFastBuyType.FastBuy_WrestSlotTimes:
		case EFastBuyType.FastBuy_NormalInstanceMonsterKillTimes:
		case EFastBuyType.FastBuy_HardInstanceMonsterKillTimes:
			// The notice uses lastRecoverValue from the most recent InitBuyGO, so it reports the
			// amount of the purchase that was shown.
			GameSceneController.Instance.ShowNotice( LanguageManager.Instance.GetTextByIdWithArgs("fastbuy.success.desc", new object[]{LanguageManager.Instance.GetTextById(""+mBuyType), lastRecoverValue}), 26);
			break;
		case EFastBuyType.FastBuy_BloodFightRevive:
			GameSceneController.Instance.ShowNotice( LanguageManager.Instance.GetTextById("fastbuy.success.bloodFight"), 26);
			if(BloodFightPanel.Instance != null)
			{
				BloodFightPanel.Instance.RefreshPointInfo();
			}
			break;
		default:
			GameSceneController.Instance.ShowNotice( LanguageManager.Instance.GetTextById("fastbuy.success"), 26);
			break;
		}
	}
	
	private void OnClickUseRecover(GameObject go)
	{
		// The data is the item id chosen when the use button was bound; one unit of it is used.
		uint itemBaseID = (uint)go.GetComponent<UIButtonMessage>().data;
		
		GSNetManager.Instance.SendCGUseItemReq(itemBaseID, 1);
		if(nowBuyGO != null)
		{
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}
	}
}
