/*
 * Shows the recharge panel: the player's VIP progress, a first-recharge reward, and a scrolling
 * list of recharge options that a dynamic grid pulls through RechargeControllerProvider, which
 * forwards fetch, count, init and release calls to the controller. Init sends the option-list
 * request, and OnRecvRechargeSettings stores the reply and attaches a new provider so the grid
 * builds rows from rechargeList. Tapping a row's button sends a bill-number request for that row's
 * pay id and blocks further taps. OnRecvGCRechargeBillnoAck unblocks them and, on success, passes
 * the bill number and price to the payment call chosen by the build's client type, mostly followed
 * by an order status check. Refresh redraws VIP progress and re-inits visible rows so month-card
 * state follows the latest data.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// Adapter that lets the dynamic grid pull rows from RechargeController.
/// </summary>
public class RechargeControllerProvider:IUIGridDynContentProvider
{
	/// <summary>
	/// The controller every call is forwarded to, set once in the constructor.
	/// </summary>
	private RechargeController _content;
	
	public RechargeControllerProvider(RechargeController content)
	{
		_content = content;
	}
	
	/// <summary>
	/// Returns null when the index is at or past the option count, because FetchObj checks that
	/// bound.
	/// </summary>
	public override GameObject FetchGameObject(int index)
	{
		return _content.FetchObj(index);
	}
	
	public override int GetContentCount()
	{
		return _content.GetContentCount();
	}
	
	/// <summary>
	/// Forwards to InitObj, which looks the row object up in the grid by index, so that object must
	/// already be in the grid.
	/// </summary>
	public override void InitGameObject(int index)
	{
		_content.InitObj(index);
	}
	
	/// <summary>
	/// The argument order is swapped when forwarding, and ReleaseObj does not use the index.
	/// </summary>
	public override void ReleaseGameObject(int index, GameObject go)
	{
		_content.ReleaseObj(go, index);
	}
}

/// <summary>
/// 充值面板
/// RechargeController
/// </summary>
public class RechargeController : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel exists.
    /// </summary>
    private static RechargeController instance;
	public static RechargeController Instance { get { return instance; } }
	
	private SpriteLink spriteLink;
	private ScrollList scrollList;
	private Transform tipTrans;

	/// <summary>
	/// Replaced as a whole by each option-list reply. Grid row indexes are positions in this list.
	/// </summary>
	private List<PBRechargeSetting> rechargeList = new List<PBRechargeSetting>();
	/// <summary>
	/// Maps a recharge template type to its icon sprite name. Rows whose type has no entry get no
	/// icon written in FetchObj.
	/// </summary>
	private Dictionary<ERechargeTemplate,string> rechargeIcons = new Dictionary<ERechargeTemplate, string>();
	/// <summary>
	/// Set at the end of the first Init so that later calls skip the one-time setup.
	/// </summary>
	private bool isInit = false;
	/// <summary>
	/// Cleared when a bill number is requested and set again when any reply arrives. Until then,
	/// further purchase taps are ignored.
	/// </summary>
	private bool isCanRequestBillno = true;
	
	/// <summary>
	/// Only registers the instance. All UI lookups wait for Init in OnStart.
	/// </summary>
	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Init runs before the icon map is filled, so any row fetched before these assignments would
	/// find no icon entry.
	/// </summary>
	protected override void OnStart ()
	{
		base.OnStart ();

		Init ();

		rechargeIcons[ERechargeTemplate.RechargeTemplateType_1] = "051ChongZhi_001";
		rechargeIcons[ERechargeTemplate.RechargeTemplateType_2] = "051ChongZhi_002";
		rechargeIcons[ERechargeTemplate.RechargeTemplateType_3] = "051ChongZhi_003";
		rechargeIcons[ERechargeTemplate.RechargeTemplateType_4] = "051ChongZhi_004";
		rechargeIcons[ERechargeTemplate.RechargeTemplateType_5] = "051ChongZhi_005";
		rechargeIcons[ERechargeTemplate.RechargeTemplateType_6] = "051ChongZhi_006";
		rechargeIcons[ERechargeTemplate.RechargeTemplateType_7] = "051ChongZhi_007";

	}
	
	void Init()
	{
		// OnStart may run Init again. The guard keeps button handlers and the options request from
		// being added twice.
		if(isInit==false)
		{
			spriteLink = gameObject.GetComponent<SpriteLink>();
			scrollList = spriteLink.GetScroll("list");
			tipTrans = spriteLink.GetTransform("tip");
			// Hidden here and turned on only in OnRecvRechargeSettings when the option list is
			// empty.
			tipTrans.gameObject.SetActive(false);
			
			// UIButtonMessage calls the handler by name on this object, so the strings must match
			// OnClickClose and OnClickVIP.
			UIButtonMessage btn_closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
			btn_closeBtn.functionName = "OnClickClose";
			btn_closeBtn.target = gameObject;

			UIButtonMessage vipBtn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("vip").gameObject);
			vipBtn.functionName = "OnClickVIP";
			vipBtn.target = gameObject;

			// The option list arrives later in OnRecvRechargeSettings. Until then the grid has no
			// rows.
			GSNetManager.Instance.SendCGGetRechargeOptionListReq();
			// Refresh reads spriteLink and scrollList, so it must come after the lookups above.
			Refresh();
			InitFirstRechargeReward();
			isInit = true;
		}
	}
	
	void InitFirstRechargeReward()
	{
		// Constant 2100 is read as a nested list. Its first entry's second element is the loot id,
		// and a missing one leaves id 0.
		ArrayList arrList = ConfigInstance.Instance().SCGetConstantArrayById(2100);
		// The outer list is replaced by its first entry, so from here arrList refers to the inner
		// list.
		if(arrList != null && arrList.Count > 0){ arrList = arrList[0] as ArrayList; }
		uint lootId = 0;
		// uint.Parse throws if that element is not an unsigned integer string.
		if(arrList != null && arrList.Count > 1){ lootId = uint.Parse(arrList[1].ToString()); }
		LootBase loot = ConfigInstance.Instance().GetLoot(lootId);
		
		// With no matching loot, the firstRechargeReward slot is left as the prefab shows it.
		if(loot == null) { return; }

		foreach(uint key in loot.allItems.Keys)
		{
			ItemBase item = ConfigInstance.Instance().GetItem(key);
			
			// One unknown item ends the loop early. Every found item writes into the same slot, so
			// the last one found is what shows.
			if(item == null) { return; }
			
			Transform tran = spriteLink.GetTransform("firstRechargeReward");
			IconDynAtlasManager.Instance.SetSprite(tran.FindChild("Icon").GetComponent<UISprite>(),item.m_AtlasPath, item.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality( tran.FindChild("BG").GetComponent<UISprite>(), item.Quality);
			LanguageManager.Instance.SetSpriteText(tran.FindChild("L04").GetComponent<UILabel>(), item.m_ItemName + "X" + loot.allItems[key]);

			// The button's data carries the item key, which OnClickCheckItem reads back.
			UIButtonMessage btnDetail = UIButtonMessage.AttachUIButtonMessageForGO(tran.gameObject);
			btnDetail.target = gameObject;
			btnDetail.functionName = "OnClickCheckItem";
			btnDetail.data = key;
		}
	}
	
	/// <summary>
	/// The cast requires the button data to be the uint key stored in InitFirstRechargeReward.
	/// </summary>
	void OnClickCheckItem(GameObject go)
	{
		uint key = (uint)go.GetComponent<UIButtonMessage>().data;
		GameSceneController.Instance.ShowItem(key);
	}
	
	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}
	
	/// <summary>
	/// Bound in Init. It destroys what is on the popup anchor layer of the map camera, which closes
	/// this panel.
	/// </summary>
	void OnClickClose(GameObject go)
	{
		GameSceneController.Instance.DestroyGO(GameSceneController.CAMERA_LAYER.GS_CMAP,GameSceneController.ANCHOR_LAYER.GS_UI_POP);
	}

	/// <summary>
	/// Closes this popup first, then opens the VIP prefab on the main UI anchor layer.
	/// </summary>
	void OnClickVIP(GameObject go)
	{
		GameSceneController.Instance.DestroyGO(GameSceneController.CAMERA_LAYER.GS_CMAP,GameSceneController.ANCHOR_LAYER.GS_UI_POP);
		GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, 
		                                               GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, 
		                                               Consts.GamePrefabPath+Consts.GM_043VIP);
	}

	/// <summary>
	/// Sends the pay id in a bill-number request. Its ack is what OnRecvGCRechargeBillnoAck reads.
	/// </summary>
	void SendCGGetRechargeBillnoReq(uint payId)
	{
		Debug.LogError("Should add later...");
		protocol.CGGetRechargeBillnoReq req = new protocol.CGGetRechargeBillnoReq();
		req.pay_id = payId;
		GSNetManager.Instance.SendData("protocol.CGGetRechargeBillnoReq", req, false);
	}

	/// <summary>
	/// Stores the server's list as it is and gives the grid a fresh provider over it, then
	/// ResetPosition moves the scroll view back to its start.
	/// </summary>
	public void OnRecvRechargeSettings(GCGetRechargeOptionListAck data)
	{
		rechargeList = data.recharge_option_list;
		scrollList.gridDyn.SetContentProvider(new RechargeControllerProvider(this));
		scrollList.panel.ResetPosition();

		// The tip stays hidden unless the server sends an empty list.
		if (data.recharge_option_list.Count <= 0)
		{
			tipTrans.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Reads the pay id that FetchObj stored in the button's data, so the cast needs it to be a
	/// uint. The flag is cleared only after a request is actually sent.
	/// </summary>
	void OnClickRechargeBtn(object obj)
	{
		GameObject go = (GameObject)obj;
		UIButton btn = go.GetComponent<UIButton>();
		uint idx = (uint)btn.data;
		if(isCanRequestBillno)
		{
			SendCGGetRechargeBillnoReq(idx);
			isCanRequestBillno = false;
		}
	}

	/// <summary>
	/// obj must be a GCGetRechargeBillnoAck, or the cast below throws.
	/// </summary>
	public void OnRecvGCRechargeBillnoAck(object obj)
	{
		// Re-enabled before the error check, so a failed request also unlocks the buttons.
		isCanRequestBillno = true;
		GCGetRechargeBillnoAck data = (GCGetRechargeBillnoAck)obj;
		if(data.err_code != 0)
		{
			ErrorCodeController.Instance.ShowError(data.err_code);
			return;
		}

		Debug.Log("the payId is " + data.pay_id);
		// dataEx is the local config entry for the returned pay id. The branches below take the
		// name, price, content and store ids from it.
		PBRechargeSetting dataEx=ConfigInstance.Instance().GetRechargeByID(data.pay_id);
        // The stored platform type must parse as an unsigned integer, or this throws. Only the
        // APK/D91 branch reads it.
        uint nowClient = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
        // Each store build passes the price in its own form: as is, cast to int, formatted with
        // two decimals, or times 100. With a price of 6, the times-100 branches send 600.
        switch (Consts.CLIENTTYPE)
        {
            // Both client types share one branch, which pays only when the stored platform type
            // equals 3 and otherwise just logs.
            case EClientType.ClientType_91Android:
				case EClientType.ClientType_91IOS:
	            {
	                if (nowClient == 3)
	                {
	                    // The price is passed twice, with a count of 1.
	                    NativeInterface.BuyAsync_Wrapper(data.billno, data.pay_id.ToString(),
	                                                         dataEx.name, dataEx.price, dataEx.price, 1);
	                }
	                else
	                {
	                    Debug.LogError("Wrong login type! Should be 91");
	                }
									break;
	            }
	            // If the init instance is null, the pay call is skipped but the status check is
	            // still sent.
	            case EClientType.ClientType_25PP_IOS:
	            {
									if(PPInit.Instance() != null)
									{
		                    PPInit.Instance().ExchangeGoodsWithPP(dataEx.price, data.billno, dataEx.name);
	                  }
					        // Most branches start an order status check right after handing off to
					        // the SDK. IOS, APK/D91 and IOSLC do not.
					        OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
					        break;
	            }
	            // Pays with appstore_id and the bill number only, without a price, and no status
	            // check follows.
	            case EClientType.ClientType_AppStore_CH:
	            {
	                Debug.Log("the appId is " + dataEx.appstore_id);
	                Debug.Log("the billno is " + data.billno);
	                NativeInterface.AppStoreBuy_Wrapper(dataEx.appstore_id, data.billno);
	                break;
	            }
	            case EClientType.ClientType_TongBuTui_IOS:
	            {
	                Debug.Log("TB Recharge....");
	                // The cast to int drops any fraction, so a price of 6.5 is sent as 6.
	                NativeInterface.BuyGoodsWithTBCoins_Wrapper(data.billno, (int)dataEx.price);
					        OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
	
	                break;
	            }
	            case EClientType.ClientType_FastUse_IOS:
	            {
	                Debug.Log("KY Recharge...");
	                Debug.Log("the price str is " + dataEx.price.ToString("f2"));
	                // The price goes as a two-decimal string, so 6 becomes "6.00". The decimal
	                // separator follows the current culture.
	                NativeInterface.BuyGoodsWithKY_Wrapper(data.billno, dataEx.price.ToString("f2"), dataEx.name);
					        OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
	
	                break;
	            }
	            // As in the other init-based branch, the status check is sent even when the init
	            // instance is null.
	            case EClientType.ClientType_UC_Android:
	            {
	                Debug.Log("UC Recharge...");
									if(UCInit.Instance() != null)
									{
		                    UCInit.Instance().UCPay(dataEx.price, data.billno);
									}
					        OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);

	                break;
	            }
	            case EClientType.ClientType_DJ_Android:
	            {
								// The price is sent through plain ToString, with no fixed
								// decimals.
								NativeInterface.PayDJ_Wrapper(dataEx.price.ToString(), dataEx.name, data.billno);
								OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
								break;
	            }
	            case EClientType.ClientType_Rekoo:
	            {
	                Debug.Log("RK Recharge...");
	                NativeInterface.PayWithRK_Wrapper(data.billno, dataEx.price, dataEx.name);
					OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
	
					break;
	            }
					case EClientType.ClientType_360_Android:
					{
		                Debug.Log("360 Recharge...");
		                // exchangeRate is gold per unit of price as a float string: 60 gold at
		                // price 6 gives "10". Float division by a zero price gives an infinite
		                // value, not an exception.
		                NativeInterface.PayForGoods360_Wrapper(new QihooPayTemplate() {
			                	amount = dataEx.price.ToString(),
			                	exchangeRate = ((float)(dataEx.gold) / dataEx.price).ToString(),
			                	productName = dataEx.name.ToString(),
			                	productId = dataEx.pay_id.ToString(),
			                	nitifyUrl = Consts.NITIFY_URL_360,
			                	appUserName = HeroData.Instance.HeroName,
			                	appUserId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId).ToString(),
			                	appOrderId = data.billno.ToString()
			                });
						OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);

		                break;
					}
		            case EClientType.ClientType_I4_IOS:
		            {
		                // The role id from the hero data is passed as a string along with the
		                // integer price.
		                NativeInterface.BuyGoodsWithI4_Wrapper((int)dataEx.price, data.billno, dataEx.name, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId).ToString());
				OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);

		                break;
		            }
								case EClientType.ClientType_Itools_IOS:
								{
								    NativeInterface.PayWithItools_Wrapper(data.billno, dataEx.price, dataEx.name);
										OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
								    break;
								}
								// This build makes no pay call and sends no status check for the
								// bill.
								case EClientType.ClientType_AppStore_EN:
								{
									break;
								}
								case EClientType.ClientType_HM_IOS:
								{
									// The price is sent in hundredths: 6 becomes 600 and 6.5
									// becomes 650.
									NativeInterface.PayWithHM_Wrapper((int)(dataEx.price * 100), data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);

									break;
								}
								case EClientType.ClientType_XY_IOS:
								{
									// Passes the pay id and the content text as well as the
									// unconverted price.
									NativeInterface.BuyGoodsWithXY_Wrapper(dataEx.price, dataEx.pay_id.ToString(), dataEx.content, dataEx.name, data.billno.ToString()); 
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_YmAppStore_IOS:
								{
									NativeInterface.BuyGoodsWithYmAppStore_Wrapper(dataEx.price, dataEx.appstore_id, dataEx.content, dataEx.name, data.billno.ToString());
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_YouMi_Andriod:
								{
									// Price in hundredths, as in the other times-100 branches.
									NativeInterface.BuyGoodsWithYmAndroid_Wrapper((int)(dataEx.price * 100), dataEx.content, dataEx.name, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_Baidu_Android:
								{
									NativeInterface.BuyGoodsWithBaiduAndroid_Wrapper((int)dataEx.price, dataEx.content, dataEx.name, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_OPPO_Andriod:
								{
									// Sends the price in hundredths and the gold amount cast to
									// int.
									NativeInterface.BuyGoodsWithOPPOAndroid_Wrapper((int)(dataEx.price * 100), (int)(dataEx.gold), dataEx.content, dataEx.name, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_4399_Android:
								{
									NativeInterface.BuyGoodsWith4399Android_Wrapper((int)(dataEx.price), (data.billno.ToString()));
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_HuaWei_Android:
								{
									NativeInterface.BuyGoodsWithHuaWeiAndroid_Wrapper(dataEx.price.ToString("f2"), dataEx.name, dataEx.content, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_JinLi_Android:
								{
									// Only the bill number is passed. No price or name goes to
									// this call.
									NativeInterface.BuyGoodsWithJinLiAndroid_Wrapper(data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_Vivo_Android:
								{
									NativeInterface.BuyGoodsWithVivoAndroid_Wrapper(dataEx.price.ToString("f2"), dataEx.name, dataEx.content, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_MeiZu_Android:
								{
									NativeInterface.BuyGoodsWithMeiZuAndroid_Wrapper((int)dataEx.price, dataEx.name, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_37_Android:
								{
									NativeInterface.BuyGoodsWith37Android_Wrapper((int)dataEx.price, dataEx.name, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_KuPai_Android:
								{
									// appstore_id must be an integer string for these builds, or
									// int.Parse throws.
									NativeInterface.BuyGoodsWithKuPaiAndroid_Wrapper((int)(dataEx.price * 100), data.billno, int.Parse(dataEx.appstore_id));
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_LianXiang_Android:
								{
									// Same form as the previous branch: price in hundredths, and
									// appstore_id parsed as an int.
									NativeInterface.BuyGoodsWithLianXiangAndroid_Wrapper((int)(dataEx.price * 100), data.billno, int.Parse(dataEx.appstore_id));
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
								case EClientType.ClientType_AnZhi_Android:
								{
									// Two-decimal price string, as in the other "f2" branches.
									NativeInterface.BuyGoodsWithAnZhiAndroid_Wrapper(dataEx.price.ToString("f2"), dataEx.name, data.billno);
									OrderManager.Instance().SendStatusCheckReq(data.billno, string.Empty);
									break;
								}
            }
	}

	/// <summary>
	/// At or above the max VIP level, it shows the max panel, clears the progress text and fills
	/// the bar. Otherwise it shows the next level, the gold still needed and total recharge against
	/// the next level's requirement. With a need of 100 and 40 recharged, the label reads "40/100",
	/// the bar shows 0.4 and 60 is shown as needed.
	/// </summary>
	public override void Refresh()
	{
		base.Refresh ();
		
		uint myVipLv = ConfigInstance.Instance().GetMyVIPLV();
		
		Transform nextPanel = spriteLink.GetTransform("nextLevel");
		Transform maxPanel = spriteLink.GetTransform("maxLevel");
		
		UILabel nowLevelLbl = spriteLink.GetSpriteText("nowLevel");
		// String concatenation turns the level number into label text.
		nowLevelLbl.text = "" + myVipLv;
		
		UILabel upgradeToLbl = spriteLink.GetSpriteText("upgradeTo");
		UILabel needGoldLbl = spriteLink.GetSpriteText("needGold");
		UILabel progressLbl = spriteLink.GetSpriteText("progress");
		
		UISlider progressSli = spriteLink.GetSlider("progress");

		uint maxVipLv = ConfigInstance.Instance().GetMaxVIPLevel();
		if(myVipLv>=maxVipLv)
		{
			nextPanel.gameObject.SetActive(false);
			maxPanel.gameObject.SetActive(true);
			progressLbl.text = "";
			progressSli.value = 1f;
		}
		else
		{
			nextPanel.gameObject.SetActive(true);
			maxPanel.gameObject.SetActive(false);
			
			uint nextVip = myVipLv + 1;
			upgradeToLbl.text = ""+nextVip;
			
			// The requirement is compared with the player's total recharge, not with the amount
			// added since the current level.
			VIPLevelTemplate nextTemplate = ConfigInstance.Instance().GetVIPTemplateByLevel(nextVip);
			uint caseGold = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_TotalRecharge);
			// Unsigned subtraction. If total recharge already exceeds the next level's need, this
			// wraps to a large value.
			uint needMoney = nextTemplate.m_NeedMoney - caseGold;
			needGoldLbl.text = "" + needMoney;
			
			progressLbl.text = caseGold+"/"+nextTemplate.m_NeedMoney;
			
			// A zero requirement would divide by zero, so the bar is shown full instead.
			if(nextTemplate.m_NeedMoney==0)
			{
				progressSli.value = 1f;
				Debug.LogError("Must be config error!");
			}
			else
			{
				progressSli.value = ((float)caseGold/(float)nextTemplate.m_NeedMoney);
			}

		}
		
		// Forces rows already on screen to run InitObj again, so the month-card state follows the
		// new data.
		RefreshSpec();
	}
	
	/// <summary>
	/// Asks the grid to re-run init for the rows it shows. This is skipped until Init has found the
	/// scroll list.
	/// </summary>
	public override void RefreshSpec()
	{
		base.RefreshSpec ();
		
		if(scrollList!=null)
		{
			scrollList.gridDyn.ReInitAllShowedItems();
		}
	}
	
	/// <summary>
	/// Row count for the grid. It stays zero until the option list arrives.
	/// </summary>
	public int GetContentCount()
	{
		return rechargeList.Count;
	}
	
	/// <summary>
	/// Builds one row on a pooled prefab: icon, name, description, price label and buy button.
	/// </summary>
	public GameObject FetchObj(int idx)
	{
		if(idx >= rechargeList.Count)
		{
			Debug.LogError("Index out of count");
			return null;
		}
		
		PBRechargeSetting rechargeData = rechargeList[idx];
		
		// Name, description, price and button data are written on every fetch. The icon is written
		// only when its type is in the map, and the button's enabled state only in InitObj.
		GameObject tmpGO = PoolManager.Instance().FetchObj(Consts.GamePrefabPath+Consts.GM_043ChongZhi_Res);
		SpriteLink spriteLink = tmpGO.GetComponent<SpriteLink>();
		
		// icon
		if (rechargeIcons.ContainsKey((ERechargeTemplate)rechargeData.recharge_type))
		{
			UIHelper.InitSprite(spriteLink.GetPackedSprite("icon"), Consts.RechargeAtlasPath, rechargeIcons[(ERechargeTemplate)rechargeData.recharge_type]);
		}
		
		// name
		UILabel nameLbl = null;
		nameLbl = spriteLink.GetSpriteText("name");
		LanguageManager.Instance.SetSpriteText(nameLbl, rechargeData.name);
		
		// desc
		UILabel descLbl = null;
		descLbl = spriteLink.GetSpriteText("desc");
		LanguageManager.Instance.SetSpriteText(descLbl, rechargeData.content);
		
		// price
		string priceValue = string.Empty;
		UILabel priceLbl = null;
		priceLbl = spriteLink.GetSpriteText("price");
		// The label's string id depends on the build. Every branch casts the price to uint,
		// dropping fractions, so 6.5 shows as 6.
		if (Consts.CLIENTTYPE == EClientType.ClientType_91Android || Consts.CLIENTTYPE == EClientType.ClientType_91IOS)
		{
			priceValue = ((uint)(rechargeData.price)).ToString();
			LanguageManager.Instance.SetSpriteTextWithStringId(priceLbl, "store.static.91coin", new object[] { priceValue });
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
		{
			priceValue = ((uint)(rechargeData.price)).ToString();
			LanguageManager.Instance.SetSpriteTextWithStringId(priceLbl, "store.static.ppcoin", new object[] { priceValue });
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui_IOS)
		{
			// TB shows ten times the price. A price of 6 is shown as 60.
			priceValue = ((uint)(rechargeData.price) * 10).ToString();
			LanguageManager.Instance.SetSpriteTextWithStringId(priceLbl, "store.static.tbcoin", new object[] { priceValue });
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_I4_IOS)
		{
			priceValue = ((uint)(rechargeData.price)).ToString();
			LanguageManager.Instance.SetSpriteTextWithStringId(priceLbl, "store.static.i4coin", new object[] { priceValue });
		} 
		else if(Consts.CLIENTTYPE == EClientType.ClientType_AppStore_EN)
		{
			priceValue = ((uint)(rechargeData.price)).ToString();
			LanguageManager.Instance.SetSpriteTextWithStringId(priceLbl, "store.static.djcoin", new object[] { priceValue });
		} 
		else if(Consts.CLIENTTYPE == EClientType.ClientType_Itools_IOS)
		{
			priceValue = ((uint)(rechargeData.price)).ToString();
			LanguageManager.Instance.SetSpriteTextWithStringId(priceLbl, "store.static.itoolscoin", new object[] { priceValue });
		}
		else
		{
			priceValue = ((uint)(rechargeData.price)).ToString();
			LanguageManager.Instance.SetSpriteTextWithStringId(priceLbl, "store.static.yuan", new object[] { priceValue });
		}
		
		// btn
		UIButton btn = spriteLink.GetButton("btn");
		// The handler is called by name on this object. btn.data holds the pay id that
		// OnClickRechargeBtn reads back.
		UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMessage.functionName = "OnClickRechargeBtn";
		btnMessage.target = gameObject;
		btn.data = rechargeData.pay_id;
		
		return tmpGO;
	}

	/// <summary>
	/// Works on the row object already placed in the grid at idx. Rows that are not month cards are
	/// left unchanged.
	/// </summary>
	public void InitObj(int idx)
	{
		GameObject go = scrollList.gridDyn.GetGOByIndex(idx);
		SpriteLink sl = go.GetComponent<SpriteLink>();
		// Only the month-card package has time-based state. Other rows pass through unchanged.
		if(rechargeList[idx].recharge_type == (uint)ERechargeTemplate.RechargeTemplateType_7)
		{
			uint monthCardEndStamp0 = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_MonthCardEndTime);
			uint monthCardEndStamp = 0;
			// An end stamp of 0 means no card. It stays 0, below today's midnight, so the button
			// is enabled.
			if(monthCardEndStamp0 > 0)
			{
				// Both the end stamp and the current time go through GetZeroStamp, so the
				// comparison below is between day stamps, not exact times.
				monthCardEndStamp = LocalServerTimeManager.Instance.GetZeroStamp(monthCardEndStamp0);
			}
			DateTime nowTime = LocalServerTimeManager.ConvertIntDateTime (LocalServerTimeManager.Instance.GetNowTime ());
			uint zeroTime = LocalServerTimeManager.Instance.GetZeroStamp (LocalServerTimeManager.Instance.GetNowTime ());
			if (monthCardEndStamp >= zeroTime)
			{
				// Counts today as well. A card ending at tomorrow's midnight shows 2 days.
				uint days = (monthCardEndStamp - zeroTime) / (3600 * 24) + 1;
				LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "store.static.inMonthCard", new object[] { days });
				// While the card lasts through today, the description shows the days left and the
				// buy button is disabled.
				sl.GetButton("btn").isEnabled = false;
			}
			else
			{
				sl.GetButton("btn").isEnabled = true;
			}
		}
	}

	/// <summary>
	/// Hands the row object back to the pool. The index is not used.
	/// </summary>
	public void ReleaseObj(GameObject go, int idx)
	{
		PoolManager.Instance().ReleaseObj(go);
	}
	

}
