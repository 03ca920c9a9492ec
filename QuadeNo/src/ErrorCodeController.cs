/*
 * Turns a numeric server error code into a reaction in the game UI, through one shared instance
 * that is created on first use. ShowError logs the code and then picks a branch by its value. When
 * a scene controller exists, codes 2, 7 and 8 pass a purchase type to FastBuyController, and codes
 * of 20000 and above become an item id whose missing-item prompt is shown. Code 3 opens the
 * recharge view. Any other code goes to ISceneController. The private OnClick handlers are modal
 * dialog callbacks: each one gets the anchor layer and the pressed button index, then closes the
 * dialog or acts on it.
 */
using UnityEngine;
using data;

/// <summary>
/// 错误代码机
/// </summary>
public class ErrorCodeController
{
	public ErrorCodeController()
	{
		
	}
	
	//单例
	private static ErrorCodeController instance = null;

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>
	/// The instance.
	/// </value>
	public static ErrorCodeController Instance
	{
		// Builds the instance on the first read, and every later read returns that same object.
		get 
        {
		    if(instance == null)
		    {
			    instance = new ErrorCodeController();
		    }

		    return instance;
		}
	}
	
	
	/// <summary>
	/// 显示错误信息
	/// @param errorCode 错误编码
	/// </summary>
	public bool ShowError(uint errorCode)
	{
		// Returns true in two cases: from the generic item branch once something is shown, or when
		// ISceneController.ShowError returns true. Every other path returns false. Branch order
		// matters here. For example, code 2 with no GameSceneController fails the 2, 3, 7 and 8
		// tests and the 20000 test, so it ends at ISceneController.
		Debug.Log("error code:" + errorCode);
		//注意：errorCode为0时表示成功操作，不要报错！
		if(errorCode == 2 && GameSceneController.Instance != null)
		{
            // Code 2 opens the coin quick-buy flow with the hero-info coin reminder.
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_Coins, ERemindTipType.FB_HeroInfo_Coin);
		}
		else if(errorCode == 3 && FastBuyController.Instance != null)
		{
            // Code 3 opens the recharge view.
            FastBuyController.Instance.InitRechargeGO();
		}
		else if(errorCode == 7 && GameSceneController.Instance != null)
		{
            // Code 7 opens the action-force quick-buy flow.
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_ActionForce, ERemindTipType.FB_HeroInfo_Action);
		}
		else if(errorCode == 8 && GameSceneController.Instance != null)
		{
            // Code 8 opens the authentic-air quick-buy flow with the sword reminder.
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_AuthenticAir, ERemindTipType.FB_Sword_Auther);
		}
		else if(errorCode >= 20000 && GameSceneController.Instance != null)
		{
			//物品模板的错误码要加上一个基数，取得道具ID:
			uint itemId = errorCode - 20000;
			// The code carries an item id offset by 20000, so 50060 gives item 30060. Items 30060
			// and 30006 get the go-to-store dialog whatever their item type is. Items 30004 and
			// 30020 get a tip dialog instead.
			if (itemId == 30060)
			{
                ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
				// A missing config entry returns false without showing anything.
				if (itemBase == null)
				{
					return false;
				}
				// OnClickGoToStore closes this dialog and opens the store only when the right
				// button is pressed.
				GameSceneController.Instance.ShowModalDialog(
					GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, 
					true, 
					LanguageManager.Instance.GetTextByIdWithArgs("inn.lackSummonItem", new object[]{ itemBase.m_ItemName }),
					LanguageManager.Instance.GetTextById("static.cancel"), 
					LanguageManager.Instance.GetTextById("static.ok"), 
					OnClickGoToStore,
					string.Empty);
			}
            else if (itemId == 30006)
            {
                ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
                if (itemBase == null)
                {
                    return false;
                }
                GameSceneController.Instance.ShowModalDialog(
                    GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                    true,
                    LanguageManager.Instance.GetTextByIdWithArgs("inn.lackSummonItem", new object[] { itemBase.m_ItemName }),
                    LanguageManager.Instance.GetTextById("static.cancel"),
                    LanguageManager.Instance.GetTextById("static.ok"),
                    OnClickGoToStore,
                    string.Empty);
            }
            else if (itemId == 30004)
            {
                ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
                if (itemBase == null)
                {
                    return false;
                }
                // OnClickBtn answers this dialog: it ignores the left button and closes the dialog
                // on any other.
                GameSceneController.Instance.ShowModalDialog(
                    GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                    false,
                    LanguageManager.Instance.GetTextById("Tips.HowToGetPeiYangDan"),
                    LanguageManager.Instance.GetTextById("Tips.PeiYangDanNotEnough"),
                    LanguageManager.Instance.GetTextById("static.ok"),
                    OnClickBtn,
                    LanguageManager.Instance.GetTextById("static.tip"));
            }
            else if (itemId == 30020)
            {
                ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
                if (itemBase == null)
                {
                    return false;
                }
                // Same tip dialog as for 30004, using the text ids for the other item.
                GameSceneController.Instance.ShowModalDialog(
                    GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                    false,
                    LanguageManager.Instance.GetTextById("Tips.HowToGetShengXingDan"),
                    LanguageManager.Instance.GetTextById("Tips.ShengXingDanNotEnough"),
                    LanguageManager.Instance.GetTextById("static.ok"),
                    OnClickBtn,
                    LanguageManager.Instance.GetTextById("static.tip"));
            }
			else
			{
				ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
				if (itemBase == null)
				{
					return false;
				}
				
				//根据不同类型的物品显示不同的补足方式
				switch (itemBase.ItemType)
				{
					// Horn, key and gem items get the same go-to-store dialog as 30060. Any other
					// item type only gets an error line naming the missing item.
					case (int)EItemType.IT_Horn:
					case (int)EItemType.IT_Key:
                    case (int)EItemType.IT_Gem:
					{
						
						GameSceneController.Instance.ShowModalDialog(
							GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, 
							true, 
							LanguageManager.Instance.GetTextByIdWithArgs("inn.lackSummonItem", new object[]{ itemBase.m_ItemName }),
							LanguageManager.Instance.GetTextById("static.cancel"), 
							LanguageManager.Instance.GetTextById("static.ok"), 
							OnClickGoToStore,
							string.Empty);
						break;
					}
					default:
					{
						ISceneController.Instance.ShowErrorGO(
							LanguageManager.Instance.GetTextByIdWithArgs("error.client.lackItem", new object[]{itemBase.m_ItemName}), 
							string.Empty);

						break;
					}
				}
				// Reached for every item type, after either the dialog or the error line has been
				// shown.
				return true;
			}
		}
		else if(ISceneController.Instance)
		{
			// Fallback for every code the branches above did not take, including 0. The scene
			// controller's own ShowError decides what to show, and its result becomes the return
			// value.
			return ISceneController.Instance.ShowError(errorCode);
		}

		return false;
	}

    private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        // Used by the tip dialogs. The left button does nothing; any other index closes the
        // module-layer dialog.
        if (idx == ENModalButtonIndex.LEFT)
        {
            Debug.Log("this panel have no leftBtn");
            return;
        }
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}

	/// <summary>
	/// Raises the click fast buy coin event.
	/// </summary>
	/// <param name='anchorLayer'>
	/// Anchor layer.
	/// </param>
	/// <param name='btnIdx'>
	/// Button index.
	/// </param>
	private void OnClickFastBuyCoin(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		// The right button starts the coin quick-buy flow and leaves the dialog open. Any other
		// button closes the dialog on the layer it was shown on.
		if(btnIdx == ENModalButtonIndex.RIGHT && FastBuyController.Instance != null)
		{
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_Coins, ERemindTipType.FB_HeroInfo_Coin);
            return;
        }

        if (GameSceneController.Instance != null)
        {
            GameSceneController.Instance.CloseModalDialog(anchorLayer);
        }
    }
	
	private void OnClickRecharge(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		// The right button instantiates the recharge prefab and shows it on the module layer. The
		// dialog below is then closed for every button, the right one included.
		if(btnIdx == ENModalButtonIndex.RIGHT && GameSceneController.Instance != null)
		{
			//打开充值界面
			GameObject wgo = Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
           	GameSceneController.Instance.ShowGO(
				GameSceneController.CAMERA_LAYER.GS_CMAP, 
				GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
				wgo);			
		}

        if (GameSceneController.Instance != null)
        {
            GameSceneController.Instance.CloseModalDialog(anchorLayer);
        }
    }
	/// <summary>
	/// Raises the click fast buy force event.
	/// </summary>
	/// <param name='anchorLayer'>
	/// Anchor layer.
	/// </param>
	/// <param name='btnIdx'>
	/// Button index.
	/// </param>
	private void OnClickFastBuyActionForce(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		// The right button starts the action-force quick buy with the dungeon reminder. Other
		// buttons close the dialog.
		if(btnIdx == ENModalButtonIndex.RIGHT && FastBuyController.Instance != null)
		{
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_ActionForce, ERemindTipType.FB_Dungeon_Action);
        }
        else
        {
            if (GameSceneController.Instance != null)
            {
                GameSceneController.Instance.CloseModalDialog(anchorLayer);
            }
        }
    }

	/// <summary>
	/// Raises the click fast buy authentic air event.
	/// </summary>
	/// <param name='anchorLayer'>
	/// Anchor layer.
	/// </param>
	/// <param name='btnIdx'>
	/// Button index.
	/// </param>
	private void OnClickFastBuyAuthenticAir(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		// The right button starts the authentic-air quick buy with the hero-info reminder. Other
		// buttons close the dialog.
		if(btnIdx == ENModalButtonIndex.RIGHT && FastBuyController.Instance != null)
		{
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_AuthenticAir, ERemindTipType.FB_HeroInfo_Auther);
         }
        else
        {
            if (GameSceneController.Instance != null)
            {
                GameSceneController.Instance.CloseModalDialog(anchorLayer);
            }
        }
	}

	/// <summary>
	/// Raises the click got to store event.
	/// </summary>
	/// <param name='anchorLayer'>
	/// Anchor layer.
	/// </param>
	/// <param name='btnIdx'>
	/// Button index.
	/// </param>
	private void OnClickGoToStore(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		// The dialog closes for any button. Only the right one then opens the store prefab, on the
		// main UI layer rather than the module layer.
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
		
		if(btnIdx == ENModalButtonIndex.RIGHT)
		{
			//打开商品界面
			GameSceneController.Instance.ShowGO(
				GameSceneController.CAMERA_LAYER.GS_CMAP, 
				GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
				Consts.GamePrefabPath + Consts.GM_022ShangCheng);
		}
	}
}
