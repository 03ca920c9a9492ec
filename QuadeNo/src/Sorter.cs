/// <summary>
/// Holds static comparison functions for sorting boxed ids or wrapper objects. Each one casts its
/// arguments, looks up player data in HeroData and templates in ConfigInstance, and compares keys
/// in a fixed priority. Descending keys subtract a from b and ascending keys subtract b from a, and
/// the unsigned difference is cast to int to give the sign.
/// </summary>
public class Sorter
{
	public Sorter()
	{
	}

	public static int SortItemsByTemplateId(object a, object b)
	{
		uint ret_a = (uint)a;
		uint ret_b = (uint)b;
		// While a help module triggered by first getting an item is running, that item is moved
		// ahead of all others; otherwise ids sort ascending.
		if (HelpManager.Instance().IsInHelp())
		{
			HelpModule helpModule = HelpManager.Instance().GetNowModule();
			if (helpModule.moduleCond.condType == HelpModuleTriggerConditionType.Cond_FirstGotItem)
			{
				uint temp_item_id = (uint)(int)helpModule.moduleCond.condValue;
				if (ret_a == temp_item_id || ret_b == temp_item_id)
				{
					// Here both arguments are the help item, so they compare equal.
					if (ret_a == ret_b)
					{
						return 0;
					}
					if (ret_a == temp_item_id)
					{
						return -1;
					}
					if (ret_b == temp_item_id)
					{
						return 1;
					}
				}
			}
		}
		return (int)(ret_a - ret_b);
	}

	public static int SortEquipList(object a, object b)
	{
		WrapPBUniqueId wrap_a = (WrapPBUniqueId)a;
		WrapPBUniqueId wrap_b = (WrapPBUniqueId)b;
		WrapEquip wrap_equip_a = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(wrap_a);
		WrapEquip wrap_equip_b = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(wrap_b);
		ItemBase item_base_a = ConfigInstance.Instance().GetItem(wrap_equip_a.equip.template_id);
		ItemBase item_base_b = ConfigInstance.Instance().GetItem(wrap_equip_b.equip.template_id);
		// The product is zero and the sum nonzero exactly when one piece has a card id and the
		// other has none, and the carded one goes first: with a.cardId 5 and b.cardId 0, 0-5 cast
		// to int is -5.
		if (wrap_equip_a.cardId * wrap_equip_b.cardId == 0u && wrap_equip_a.cardId + wrap_equip_b.cardId != 0u)
		{
			return (int)(wrap_equip_b.cardId - wrap_equip_a.cardId);
		}
		// Then pieces with more stars come first, then higher level, then larger ItemID.
		if (wrap_equip_a.equip.stars != wrap_equip_b.equip.stars)
		{
			return (int)(wrap_equip_b.equip.stars - wrap_equip_a.equip.stars);
		}
		if (wrap_equip_a.equip.level != wrap_equip_b.equip.level)
		{
			return (int)(wrap_equip_b.equip.level - wrap_equip_a.equip.level);
		}
		if (item_base_a.ItemID != item_base_b.ItemID)
		{
			return (int)(item_base_b.ItemID - item_base_a.ItemID);
		}
		// Equal pieces return 0, so the comparer reports equality whichever order the arguments
		// are given in.
		return 0;
	}

	public static int SortSkillList(object a, object b)
	{
		WrapPBUniqueId wrap_a = (WrapPBUniqueId)a;
		WrapPBUniqueId wrap_b = (WrapPBUniqueId)b;
		WrapSkill wrap_skill_a = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(wrap_a);
		WrapSkill wrap_skill_b = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(wrap_b);
		ItemBase item_base_a = ConfigInstance.Instance().GetItem(wrap_skill_a.skill.template_id);
		ItemBase item_base_b = ConfigInstance.Instance().GetItem(wrap_skill_b.skill.template_id);
		// Same card rule as SortEquipList, then higher quality, higher level and larger ItemID
		// come first.
		if (wrap_skill_a.cardId * wrap_skill_b.cardId == 0u && wrap_skill_b.cardId + wrap_skill_a.cardId != 0u)
		{
			return (int)(wrap_skill_b.cardId - wrap_skill_a.cardId);
		}
		if (item_base_a.Quality != item_base_b.Quality)
		{
			return (int)(item_base_b.Quality - item_base_a.Quality);
		}
		if (wrap_skill_a.skill.level != wrap_skill_b.skill.level)
		{
			return (int)(wrap_skill_b.skill.level - wrap_skill_a.skill.level);
		}
		if (item_base_a.ItemID != item_base_b.ItemID)
		{
			return (int)(item_base_b.ItemID - item_base_a.ItemID);
		}
		return 0;
	}

	public static int SortWarriorList(object a, object b)
	{
		uint warrior_id_a = (uint)a;
		uint warrior_id_b = (uint)b;
		WrapWarrior wrap_warrior_a = HeroData.Instance.GetWarriorById(warrior_id_a);
		WrapWarrior wrap_warrior_b = HeroData.Instance.GetWarriorById(warrior_id_b);
		// Heroes come first, then lower disposition values, then more stars and higher level; item
		// templates are fetched only when all of those tie.
		if (wrap_warrior_a.warrior.isHero != wrap_warrior_b.warrior.isHero)
		{
			if (wrap_warrior_a.warrior.isHero)
			{
				return -1;
			}
			return 1;
		}
		else if (wrap_warrior_a.disposition != wrap_warrior_b.disposition)
		{
			return (int)wrap_warrior_a.disposition - (int)wrap_warrior_b.disposition;
		}
		else
		{
			ItemBase item_base_a = ConfigInstance.Instance().GetItem(wrap_warrior_a.warrior.templateId);
			ItemBase item_base_b = ConfigInstance.Instance().GetItem(wrap_warrior_b.warrior.templateId);
			if (wrap_warrior_a.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Stars) != wrap_warrior_b.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Stars))
			{
				return (int)(wrap_warrior_b.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Stars) - wrap_warrior_a.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Stars));
			}
			if (wrap_warrior_a.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Level) != wrap_warrior_b.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Level))
			{
				return (int)(wrap_warrior_b.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Level) - wrap_warrior_a.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Level));
			}
			// For the remaining ties, warriors not in the bag are ordered by ascending pos and bag
			// warriors by ascending ItemID.
			if (wrap_warrior_a.disposition != EWhereWarriorGo.EWWG_Bag)
			{
				return (int)(wrap_warrior_a.pos - wrap_warrior_b.pos);
			}
			return (int)(item_base_a.ItemID - item_base_b.ItemID);
		}
	}

	public static int SortSouls(object a, object b)
	{
		uint item_a = (uint)a;
		uint item_b = (uint)b;
		ItemBase item_base_a = ConfigInstance.Instance().GetItem(item_a);
		// An id with no item config sorts after the other argument; a is checked before b.
		if (item_base_a == null)
		{
			return 1;
		}
		bool bHasSoul1 = false;
		// A soul counts as ready when no warrior with id EqualityFlag is owned and the held count
		// reaches the recruit cost for its quality; ready souls sort first.
		if (HeroData.Instance.GetWarriorById(item_base_a.EqualityFlag) == null)
		{
			uint SoulCost = LuaCalcValue.CalcGetRecuritCost(item_base_a.Quality);
			if (HeroData.Instance.GetItem(item_a) >= SoulCost)
			{
				bHasSoul1 = true;
			}
		}
		ItemBase item_base_b = ConfigInstance.Instance().GetItem(item_b);
		if (item_base_b == null)
		{
			return -1;
		}
		bool bHasSoul2 = false;
		if (HeroData.Instance.GetWarriorById(item_base_b.EqualityFlag) == null)
		{
			uint SoulCost = LuaCalcValue.CalcGetRecuritCost(item_base_b.Quality);
			if (HeroData.Instance.GetItem(item_b) >= SoulCost)
			{
				bHasSoul2 = true;
			}
		}
		if (bHasSoul1 != bHasSoul2)
		{
			if (bHasSoul1)
			{
				return -1;
			}
			if (bHasSoul2)
			{
				return 1;
			}
		}
		// Then higher quality comes first, then ascending item id.
		if (item_base_a.Quality != item_base_b.Quality)
		{
			return (int)(item_base_b.Quality - item_base_a.Quality);
		}
		return (int)(item_a - item_b);
	}

	public static int SortGemList(object _a, object _b)
	{
		uint a = (uint)_a;
		uint b = (uint)_b;
		// Ascending id: 9 and 4 give 5.
		return (int)(a - b);
	}

	public static int SortEquipFragmentList(object _a, object _b)
	{
		uint a = (uint)_a;
		uint b = (uint)_b;
		ItemBase item_base_a = ConfigInstance.Instance().GetItem(a);
		int enableToCompose = 0;
		// A fragment is composable when the held count reaches its composeNum, and composable ones
		// sort first: if a is composable and b is not, 0-1 gives -1.
		if (HeroData.Instance.GetItem(a) >= item_base_a.composeNum)
		{
			enableToCompose = 1;
		}
		ItemBase item_base_b = ConfigInstance.Instance().GetItem(b);
		int enableToComposeOther = 0;
		if (HeroData.Instance.GetItem(b) >= item_base_b.composeNum)
		{
			enableToComposeOther = 1;
		}
		if (enableToCompose != enableToComposeOther)
		{
			return enableToComposeOther - enableToCompose;
		}
		// Then higher quality comes first, then descending id.
		if (item_base_a.Quality != item_base_b.Quality)
		{
			return (int)(item_base_b.Quality - item_base_a.Quality);
		}
		return (int)(b - a);
	}
}
