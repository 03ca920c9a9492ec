using UnityEngine;
/// <summary>
/// The trader's description tab: what the trader does, and one row for each exchange of the
/// exchange table in the order he offers them, naming the item it takes, how many, and what it
/// gives.
/// </summary>
public class BlackMarketeerSubDesc : IPanelBase
{
	private SpriteLink spritelink = null;

	void Awake()
	{
		spritelink = gameObject.GetComponent<SpriteLink>();
	}
	void Start()
	{
		LanguageManager.Instance.SetSpriteTextWithStringId(spritelink.GetSpriteText("desc"), "static.marketeer.info");
		Init();
	}

	public void Init()
	{
		ExchangeConfig config = (ExchangeConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange);
		ScrollList list = spritelink.GetScroll("list");
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_070QiMiBao_Res);
		int i = 0;
		for (ExchangeTemplate eT = config.GetNextExchangeTemplateById(0); eT != null; eT = config.GetNextExchangeTemplateById(eT.id))
		{
			ConsumptionTemplate cost = ConfigInstance.Instance().GetConsumption(eT.composeId);
			data.PBUIntPair need = cost == null ? null : cost.GetFirstConsumptionItem();
			LootBase loot = ConfigInstance.Instance().GetLoot(eT.lootId);
			if (need == null || loot == null)
				continue;
			// The reward named is the loot's first entry with a nonzero count, as the exchange tab
			// shows it.
			uint getId = 0;
			foreach (uint key in loot.allItems.Keys)
			{
				if (loot.allItems[key] != 0)
				{
					getId = key;
					break;
				}
			}
			ItemBase needItem = ConfigInstance.Instance().GetItem(need.first);
			ItemBase getItem = ConfigInstance.Instance().GetItem(getId);
			if (needItem == null || getItem == null)
				continue;
			GameObject row = UIHelper.AddChild(list.grid.gameObject, prefab);
			row.name = "exchange " + i;
			SpriteLink link = row.GetComponent<SpriteLink>();
			LanguageManager.Instance.SetSpriteText(link.GetSpriteText("need"), needItem.m_ItemName);
			link.GetSpriteText("num").text = string.Empty + need.second;
			LanguageManager.Instance.SetSpriteText(link.GetSpriteText("get"), getItem.m_ItemName);
			i++;
		}
		list.grid.Reposition();
	}
}
