/*
 * Shows the NPC shops currently on offer as a row of clickable store slots. OnStart asks the
 * server for each shop type listed by AdventureDataManager. OnRecvNpcShopInfo keeps one non-empty,
 * unexpired reply per type in showInfos. Refresh runs on every OnUpdate: it centres one slot per
 * kept shop, shows each shop's time left and drops shops whose end time has passed. Clicking a
 * slot opens a MysteriousStore panel for that shop type.
 */
using data;
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MysteriousStoreBase : IAdventureBase
{
	private static MysteriousStoreBase instance;

	private SpriteLink spriteLink;

	private Transform[] stores;

	private int listCount;

	/// <summary>
	/// Open shops by type. Refresh lays out slots in this dictionary's key order and removes
	/// expired entries.
	/// </summary>
	private Dictionary<ENpcShopType, PBNpcShopInfoDB> showInfos = new Dictionary<ENpcShopType, PBNpcShopInfoDB>();

	private Dictionary<ENpcShopType, string> shopNames = new Dictionary<ENpcShopType, string>();

	private Dictionary<ENpcShopType, string> iconNames = new Dictionary<ENpcShopType, string>();

	public static MysteriousStoreBase Instance
	{
		get
		{
			return MysteriousStoreBase.instance;
		}
	}

	public void OnRecvNpcShopInfo(GCNpcShopInfoAck data)
	{
		// Type 0 is accepted regardless of end time, while other types need an end time still in
		// the future. Only the first non-empty reply per type is kept, and later replies for that
		// type are ignored.
		if (data.type == 0u || data.info.end_time > LocalServerTimeManager.Instance.GetNowTime())
		{
			if (!this.showInfos.ContainsKey((ENpcShopType)data.type) && data.info.shop_item.Count > 0)
			{
				this.showInfos[(ENpcShopType)data.type] = data.info;
			}
		}
	}

	private void Awake()
	{
		MysteriousStoreBase.instance = this;
		// Only these three types get names. Refresh looks names up by shop type, and each icon
		// sprite is named after its enum value.
		this.shopNames[ENpcShopType.ENpcShop_Low] = LanguageManager.Instance.GetTextById("static.mysteriousStore.low");
		this.shopNames[ENpcShopType.ENpcShop_High] = LanguageManager.Instance.GetTextById("static.mysteriousStore.high");
		this.shopNames[ENpcShopType.ENpcShop_Super] = LanguageManager.Instance.GetTextById("static.mysteriousStore.super");
		foreach (ENpcShopType type in this.shopNames.Keys)
		{
			this.iconNames[type] = type.ToString();
		}
	}

	/// <summary>
	/// The shops announced are asked for; OnRecvNpcShopInfo keeps the ones open now.
	/// </summary>
	protected override void OnStart()
	{
		base.OnStart();
		foreach (uint type in AdventureDataManager.Instance.appearNpcShopTypes)
		{
			GSNetManager.Instance.SendCGNpcShopInfoReq(type);
		}
	}

	/// <summary>
	/// Refresh runs on every update tick.
	/// </summary>
	protected override void OnUpdate()
	{
		base.OnUpdate();
		this.Refresh();
	}

	/// <summary>
	/// Clears the singleton so Instance returns null after the panel is destroyed.
	/// </summary>
	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		MysteriousStoreBase.instance = null;
	}

	/// <summary>
	/// Element 6 of constant array 214 is itself an array whose first entry is the sound name. The
	/// sound plays only when UIHelper.RandomChecker accepts the value of constant 212.
	/// </summary>
	public void PlaySound()
	{
		ArrayList constantArrayById = ConfigInstance.Instance().GetConstantArrayById(214u);
		if (constantArrayById != null && constantArrayById.Count > 6)
		{
			constantArrayById = (constantArrayById[6] as ArrayList);
			string text = constantArrayById[0].ToString();
			uint value = (uint)ConfigInstance.Instance().GetConstantFloatValue(212u);
			if (UIHelper.RandomChecker(value))
			{
				SoundManager.Instance().PlaySound(text);
			}
		}
	}

	public override void Refresh()
	{
		base.Refresh();
		int count = this.showInfos.Count;
		// Snapshot of the keys, so slot i matches the i-th shop in key order.
		List<ENpcShopType> list = new List<ENpcShopType>();
		using (Dictionary<ENpcShopType, PBNpcShopInfoDB>.KeyCollection.Enumerator enumerator = this.showInfos.Keys.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				ENpcShopType item = enumerator.Current;
				if (!list.Contains(item))
				{
					list.Add(item);
				}
			}
		}
		float num = 0f;
		float d = 205f;
		// Slots are laid out again only when the number of shops differs from the last call.
		if (this.showInfos.Count != this.listCount)
		{
			// Slots are 205 units apart and centred on 0. Four shops start at -(2-0.5)*205 =
			// -307.5, giving -307.5, -102.5, 102.5 and 307.5. Three shops start at -(2/2)*205 =
			// -205, giving -205, 0 and 205.
			if (count % 2 == 0 && count != 0)
			{
				num = -((float)(count / 2) - 0.5f) * d;
			}
			else
			{
				num = (float)(-(count - 1) / 2) * d;
			}
			for (int i = 0; i < this.stores.Length; i++)
			{
				if (i >= count)
				{
					this.stores[i].gameObject.SetActive(false);
				}
				else if (this.stores[i] != null)
				{
					this.stores[i].gameObject.SetActive(true);
					this.stores[i].localPosition = new Vector3(num + d * (float)i, this.stores[i].localPosition.y, this.stores[i].localPosition.z);
					((UILabel)this.stores[i].FindChild("Name/name").GetComponent(typeof(UILabel))).text = string.Empty + this.shopNames[list[i]];
					((UISprite)this.stores[i].FindChild("icon").GetComponent(typeof(UISprite))).spriteName = this.iconNames[list[i]];
					UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(this.stores[i].gameObject);
					uIButtonMessage.target = base.gameObject;
					uIButtonMessage.functionName = "OnClickEnterOneStore";
					// Carries the shop type as a boxed uint, which OnClickEnterOneStore reads
					// back.
					uIButtonMessage.data = (uint)list[i];
				}
			}
		}
		this.listCount = this.showInfos.Count;
		// 1-based slot counter that follows the same key order as the layout pass.
		int num2 = 0;
		using (Dictionary<ENpcShopType, PBNpcShopInfoDB>.KeyCollection.Enumerator enumerator2 = this.showInfos.Keys.GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				ENpcShopType enpcShopType = enumerator2.Current;
				num2++;
				if (this.stores.Length >= num2 && this.stores[num2 - 1].gameObject.activeSelf && enpcShopType != ENpcShopType.ENpcShop_None)
				{
					// An end time of 0 hides the countdown labels. Otherwise the labels show the
					// time left until end_time.
					if (this.showInfos[enpcShopType].end_time == 0u)
					{
						this.stores[num2 - 1].FindChild("Label02").gameObject.SetActive(false);
						this.stores[num2 - 1].FindChild("Label03").gameObject.SetActive(false);
					}
					else if (this.showInfos[enpcShopType].end_time > LocalServerTimeManager.Instance.GetNowTime())
					{
						this.stores[num2 - 1].FindChild("Label02").gameObject.SetActive(true);
						this.stores[num2 - 1].FindChild("Label03").gameObject.SetActive(true);
						LanguageManager.Instance.SetSpriteTextWithStringId(((UILabel)this.stores[num2 - 1].FindChild("Label02").GetComponent(typeof(UILabel))), "static.mysteriousStore.left", null);
						((UILabel)this.stores[num2 - 1].FindChild("Label03").GetComponent(typeof(UILabel))).text = string.Empty + Utility.IntToTime((int)(this.showInfos[enpcShopType].end_time - LocalServerTimeManager.Instance.GetNowTime()));
					}
					else if (this.showInfos.ContainsKey(enpcShopType))
					{
						// Removing an entry invalidates the enumerator, so the loop stops here.
						// The next Refresh sees the changed count and lays the slots out again.
						this.showInfos.Remove(enpcShopType);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Creates and shows a MysteriousStore panel, then sets its shop type from the clicked slot.
	/// </summary>
	private void OnClickEnterOneStore(GameObject go)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_08ShenMiShangRen_Res01)) as GameObject;
		GameSceneController.Instance.ShowGO(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, GameSceneController.GO_TYPE.STORE, gameObject);
		MysteriousStore component = gameObject.GetComponent<MysteriousStore>();
		component.NowShopType = (uint)go.GetComponent<UIButtonMessage>().data;
	}

	public override void SetDataAndRefresh(object obj)
	{
		base.SetDataAndRefresh(obj);
		this.Refresh();
	}
}
