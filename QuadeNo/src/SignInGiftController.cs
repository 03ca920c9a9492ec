/*
 * Shows the sign-in gifts in a scrolling grid and handles the claim, item-view and close clicks.
 * OnStart loads the gifts, sorts them by required login days and finds the first one not yet
 * bought, then gives the grid a SignInContentProvider wrapping this controller. The grid calls
 * back into the count, fetch, init and release methods to build rows from pooled objects, reading
 * the shared allGifts and nowMinCanGetIdx. OnGetGiftSuccess repeats the load and rebuilds the
 * grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SignInGiftController : IPanelBase
{
	/// <summary>
	/// Set in Awake, so the Instance getter returns null until a panel has woken and then returns
	/// the last one to wake.
	/// </summary>
	private static SignInGiftController instance;

	private SpriteLink spriteLink;

	private ScrollList scroll;

	private List<GiftTemplate> allGifts;

	/// <summary>
	/// Index in the sorted gift list of the first gift not yet bought; if every gift is bought it
	/// keeps its previous value, which starts at 0.
	/// </summary>
	private int nowMinCanGetIdx;

	public static SignInGiftController Instance
	{
		get
		{
			return SignInGiftController.instance;
		}
	}

	private void Awake()
	{
		SignInGiftController.instance = this;
		this.spriteLink = base.GetComponent<SpriteLink>();
		this.scroll = this.spriteLink.GetScroll("gifts");
	}

	protected override void OnStart()
	{
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(this.spriteLink.GetButton("closeBtn").gameObject);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickClose";

		// GetData must run before the provider is set, because the provider's count and row
		// callbacks read allGifts, which is null until then.
		this.GetData();
		this.scroll.gridDyn.manualMinIndex = this.nowMinCanGetIdx;
		this.scroll.gridDyn.SetContentProvider(new SignInContentProvider(this));
	}

	private void GetData()
	{
		// Gift templates of type 4u are read from config only once; later calls reuse the same
		// list but sort it and scan it again.
		if (this.allGifts == null)
		{
			this.allGifts = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType(4u);
		}
		this.allGifts.Sort(new Comparison<GiftTemplate>(this.SortGift));
		for (int i = 0; i < this.allGifts.Count; i++)
		{
			GiftTemplate giftTemplate = this.allGifts[i];
			if (!HeroData.Instance.HasBoughtGiftID(giftTemplate.giftID))
			{
				this.nowMinCanGetIdx = i;
				break;
			}
		}
	}

	private int SortGift(GiftTemplate a, GiftTemplate b)
	{
		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(a.consumptionID);
		ConsumptionTemplate consumption2 = ConfigInstance.Instance().GetConsumption(b.consumptionID);
		// Orders by ascending login days: for 3 and 7 days the uint difference wraps, and the cast
		// to int gives -4, so the 3-day gift comes first.
		return (int)(consumption.GetConsumptionParamByType(data.EConsumptionParams.CP_LoginDays) - consumption2.GetConsumptionParamByType(data.EConsumptionParams.CP_LoginDays));
	}

	public int GetContentCount()
	{
		return this.allGifts.Count;
	}

	public GameObject FetchGameObject(int idx)
	{
		if (idx >= this.allGifts.Count)
		{
			return null;
		}
		GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_063KaiFuLibao_Res02);
		return go;
	}

	public void InitGameObject(int idx)
	{
		if (idx >= this.allGifts.Count)
		{
			return;
		}
		GameObject gameObject = this.scroll.gridDyn.GetGOByIndex(idx);
		if (gameObject == null)
		{
			return;
		}
		GiftTemplate giftTemplate = this.allGifts[idx];
		SpriteLink component = gameObject.GetComponent<SpriteLink>();
		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(giftTemplate.consumptionID);
		if (consumption == null)
		{
			return;
		}
		uint consumptionParamByType = consumption.GetConsumptionParamByType(data.EConsumptionParams.CP_LoginDays);
		LanguageManager.Instance.SetSpriteTextWithStringId(component.GetSpriteText("times"), "static.day", new object[]
		{
			consumptionParamByType
		});
		Transform[] transformArr = component.GetTransformArr("items");
		LootBase loot = ConfigInstance.Instance().GetLoot(giftTemplate.lootID);
		if (loot == null)
		{
			return;
		}
		// num counts the slots filled so far; item entries fill slots first, then program entries,
		// until the slots run out.
		int num = 0;
		foreach (uint current in loot.allItems.Keys)
		{
			if (num >= transformArr.Length)
			{
				break;
			}
			Transform transform = transformArr[num];
			transform.gameObject.SetActive(true);
			uint num2 = loot.allItems[current];
			// A zero-count entry, or one whose item config is missing, leaves its slot active
			// without advancing num, so the next entry reuses that slot or the final loop hides
			// it.
			if (num2 != 0u)
			{
				ItemBase item = ConfigInstance.Instance().GetItem(current);
				if (item != null)
				{
					IconDynAtlasManager.Instance.SetSprite(transform.FindChild("Icon").GetComponent<UISprite>(), item.m_AtlasPath, item.m_SpriteName);
					UIHelper.SetQualitySpriteByQuality(transform.FindChild("Quality").GetComponent<UISprite>(), item.Quality);
					UILabel component2 = transform.FindChild("Num").GetComponent<UILabel>();
					// A count of 1 shows no number; larger counts show the count.
					if (num2 == 1u)
					{
						component2.text = string.Empty;
					}
					else
					{
						component2.text = num2.ToString();
					}
					Transform transform2 = transform.FindChild("Child");
					UILabel component3 = transform2.FindChild("L01").GetComponent<UILabel>();
					// Item types 11, 21 and 51 show the Child label with the lack text, 31 shows
					// it with the soul text, and any other type hides Child.
					switch (item.ItemType)
					{
					case 11:
					{
						transform2.gameObject.SetActive(true);
						LanguageManager.Instance.SetSpriteTextWithStringId(component3, "static.lack", null);
						break;
					}
					case 21:
					{
						transform2.gameObject.SetActive(true);
						LanguageManager.Instance.SetSpriteTextWithStringId(component3, "static.lack", null);
						break;
					}
					default:
					{
						if (item.ItemType != 31)
						{
							transform2.gameObject.SetActive(false);
						}
						else
						{
							transform2.gameObject.SetActive(true);
							LanguageManager.Instance.SetSpriteTextWithStringId(component3, "static.soul", null);
						}
						break;
					}
					case 51:
					{
						transform2.gameObject.SetActive(true);
						LanguageManager.Instance.SetSpriteTextWithStringId(component3, "static.lack", null);
						break;
					}
					}
					// The item id rides on the click message so OnClickCheckItem can open that
					// item.
					UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(transform.gameObject);
					uIButtonMessage.target = base.gameObject;
					uIButtonMessage.functionName = "OnClickCheckItem";
					uIButtonMessage.data = current;
					num++;
				}
			}
		}
		foreach (uint current2 in loot.allPrograms.Keys)
		{
			if (num >= transformArr.Length)
			{
				break;
			}
			Transform transform3 = transformArr[num];
			transform3.gameObject.SetActive(true);
			uint num3 = loot.allPrograms[current2];
			if (num3 != 0u)
			{
				UIHelper.InitRewardParamSprite(transform3.FindChild("Icon").GetComponent<UISprite>(), (data.EParamAwardType)current2);
				UIHelper.SetQualitySpriteByQuality(transform3.FindChild("Quality").GetComponent<UISprite>(), 1u);
				UILabel component4 = transform3.FindChild("Num").GetComponent<UILabel>();
				if (num3 == 1u)
				{
					component4.text = string.Empty;
				}
				else
				{
					component4.text = num3.ToString();
				}
				Transform transform4 = transform3.FindChild("Child");
				transform4.gameObject.SetActive(false);
				// Slots are reused across rows and pool fetches, so a click handler left over from
				// showing an item here is removed, since a program reward has no item to open.
				UIButtonMessage component5 = transform3.GetComponent<UIButtonMessage>();
				if (component5 != null)
				{
					UnityEngine.Object.Destroy(component5);
				}
				num++;
			}
		}
		for (int i = num; i < transformArr.Length; i++)
		{
			transformArr[i].gameObject.SetActive(false);
		}
		UIButton button = component.GetButton("get");
		UILabel spriteText = component.GetSpriteText("btnLabel");
		// Bought gifts get a disabled button with the has-got text; gifts needing more login days
		// than the hero has get a disabled button with the get text; otherwise the button is
		// enabled and sends the gift id on click.
		if (HeroData.Instance.HasBoughtGiftID(giftTemplate.giftID))
		{
			button.isEnabled = false;
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "static.hasget", null);
		}
		else if (consumptionParamByType > HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_LoginDays))
		{
			button.isEnabled = false;
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "static.worldBoss.get", null);
		}
		else
		{
			button.isEnabled = true;
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, "static.worldBoss.get", null);
			UIButtonMessage uIButtonMessage2 = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
			uIButtonMessage2.target = base.gameObject;
			uIButtonMessage2.functionName = "OnClickGetReward";
			uIButtonMessage2.data = giftTemplate.giftID;
		}
	}

	public void ReleaseGameObject(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	public void OnGetGiftSuccess()
	{
		this.GetData();
		// Rebuilds the grid from the newly computed first unbought gift.
		this.scroll.gridDyn.ClearAndInitFromIndex(this.nowMinCanGetIdx);
	}

	private void OnClickCheckItem(GameObject go)
	{
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		GameSceneController.Instance.ShowItem(id);
	}

	private void OnClickGetReward(GameObject go)
	{
		// The gift id stored on the button message in InitGameObject is passed on, still boxed, to
		// the network request.
		object id = go.GetComponent<UIButtonMessage>().data;
		GSNetManager.Instance.SendCGGetGiftReq(id);
	}

	private void OnClickClose()
	{
		GameSceneController.Instance.DestroyGO(0, 8);
	}
}
