/*
 * Shows the next step of a fixed exchange chain and sends the request to take it. Init reads the
 * hero's exchange progress id and looks up the next exchange template. From that template it takes
 * the cost item, the first reward item from its loot, and the dungeon and monster names used in
 * the description text. Init stores the template id and the cost in fields, and OnClickExchange
 * reads them later. Start wires the exchange button before it calls Init, because Init can return
 * early.
 */
using UnityEngine;
public class BlackMarketeerSubExchange : IPanelBase
{
	/// <summary>
	/// Awake sets this and OnDestroyCallBack clears it, so Instance is null before Awake and after
	/// destruction.
	/// </summary>
	private static BlackMarketeerSubExchange instance = null;
	public static BlackMarketeerSubExchange Instance
	{
		get { return BlackMarketeerSubExchange.instance; }
	}
	private SpriteLink spritelink = null;
	
	/// <summary>
	/// Id of the exchange template that OnClickExchange sends in its request.
	/// </summary>
	private uint targetId = 0;
	/// <summary>
	/// Cost of the exchange: first is the item id and second is the required count.
	/// </summary>
	private data.PBUIntPair needPair = null;

	void Awake()
	{
		instance = this;
		spritelink = gameObject.GetComponent<SpriteLink>();
	}
	void Start()
	{
		// The button finds OnClickExchange by name on this gameObject, so renaming that method
		// breaks the link.
		UIButtonMessage uibuttonmsg=UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("exchange").gameObject);
		uibuttonmsg.target=gameObject;
		uibuttonmsg.functionName="OnClickExchange";
		Init();
	}
	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}

	public void Init()
	{
		uint na=HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_ExchangeProgressId);
		uint max_id=((ExchangeConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange)).GetMaxExchangeId();
		// Once progress reaches the highest configured id, the button is disabled and the slots
		// are left unfilled.
		if(na>=max_id)
		{
			spritelink.GetButton("exchange").isEnabled=false;
			return;
		}
		ExchangeTemplate eT=((ExchangeConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange)).GetNextExchangeTemplateById(na);
		// Every lookup below returns early on missing data, leaving the fields set so far and the
		// panel partly filled.
		if(eT==null)
			return;
		targetId=eT.id;
		ConsumptionTemplate cost=ConfigInstance.Instance().GetConsumption(eT.composeId);
		if(cost==null)
			return;
		data.PBUIntPair one_sub_com=cost.GetFirstConsumptionItem();
		if(one_sub_com==null)
			return;
		needPair=one_sub_com;
		LootBase loot=ConfigInstance.Instance().GetLoot(eT.lootId);
		if(loot==null)
			return;
		data.PBUIntPair one_get=null;
		// Takes the first loot entry with a nonzero count as the shown reward, so the dictionary's
		// key order decides which one.
		foreach(uint key in loot.allItems.Keys)
		{
			if(loot.allItems[key]!=0)
			{
				one_get=new data.PBUIntPair();
				one_get.first=key;
				one_get.second=loot.allItems[key];
				break;
			}
		}
		if(one_get==null)
			return;
		ItemBase one_b=ConfigInstance.Instance().GetItem(one_get.first);
		if(one_b==null)
			return;
		DungeonBase db=ConfigInstance.Instance().GetDungeon(eT.dungeonId);
		if(db==null)
			return;
		DungeonMainTemplate dT=((DungeonMainConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain)).GetDungeonMainById(db.dungeonMainId);
		if(dT==null)
			return;
		MonsterBase m=ConfigInstance.Instance().GetMonsterById(db.monsterId);
		if(m==null)
			return;
		ItemBase one_wi=ConfigInstance.Instance().GetItem(m.leaderInfo.warriorItemId);
		if(one_wi==null)
			return;
		ItemBase one_b2=ConfigInstance.Instance().GetItem(one_sub_com.first);
		if(one_b2==null)
			return;
		string tempS=string.Empty;
		// Ids of 2000000 and up get no prefix. Ids from 1000000 to 1999999, such as 1500000, get
		// the essence text. Lower ids get none.
		if(eT.dungeonId>=2000000){}
		else if(eT.dungeonId>=1000000)
		{
			tempS=LanguageManager.Instance.GetTextById("static.essence");
		}
		LanguageManager.Instance.SetSpriteTextWithStringId(spritelink.GetSpriteText("desc"),"static.marketeer.desc",tempS+LanguageManager.Instance.GetTextById(dT.dungeonNameStringId),one_wi.m_ItemName,one_b2.m_ItemName);
		
		// item1 shows the cost item and item2 the reward; data carries the item id that
		// OnClickOneItem reads back.
		Transform transform=spritelink.GetTransform("item1");
		UIButtonMessage bt=transform.GetComponent<UIButtonMessage>();
		bt.target=gameObject;
		bt.data=one_b2.ItemID;
		bt.functionName="OnClickOneItem";
		Transform transform2=spritelink.GetTransform("item2");
		bt=transform2.GetComponent<UIButtonMessage>();
		bt.target=gameObject;
		bt.data=one_b.ItemID;
		bt.functionName="OnClickOneItem";
		
		IconDynAtlasManager.Instance.SetSprite(transform.FindChild("Icon/Icon").GetComponent<UISprite>(),one_b2.m_AtlasPath,one_b2.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(transform.FindChild("Icon/Quality").GetComponent<UISprite>(),one_b2.Quality);
		LanguageManager.Instance.SetSpriteText(transform.FindChild("Name").GetComponent<UILabel>(),one_b2.m_ItemName);
		// The marker is shown while the hero holds fewer than the needed count, for example 2 held
		// of 3 needed.
		transform.FindChild("Sprite").gameObject.SetActive(HeroData.Instance.GetItem(one_sub_com.first)<one_sub_com.second);
		
		IconDynAtlasManager.Instance.SetSprite(transform2.FindChild("Icon/Icon").GetComponent<UISprite>(),one_b.m_AtlasPath,one_b.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(transform2.FindChild("Icon/Quality").GetComponent<UISprite>(),one_b.Quality);
		LanguageManager.Instance.SetSpriteText(transform2.FindChild("Name").GetComponent<UILabel>(),one_b.m_ItemName);
	}
	void OnClickOneItem(GameObject go)
	{
		// The cast matches the uint ItemID stored in data by Init.
		uint itemId=(uint)go.GetComponent<UIButtonMessage>().data;
		if(GameSceneController.Instance)
			GameSceneController.Instance.ShowItem(itemId);
	}
	void OnClickExchange()
	{
		// The same shortfall test as the item1 marker. When the hero is short, a warning naming
		// the item is shown and no request is sent.
		if(HeroData.Instance.GetItem(needPair.first)<needPair.second)
		{
			ItemBase one_b=ConfigInstance.Instance().GetItem(needPair.first);
			if(one_b==null)
				return;
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.blackmaketter.warn",new object[]{one_b.m_ItemName}),string.Empty);
		}
		else
		{
			protocol.CGExchangeReq send=new protocol.CGExchangeReq();
			send.id=targetId;
			GSNetManager.Instance.SendData("protocol.CGExchangeReq",send,false);
		}
		
	}
}
