/*
 * Fills this tab for whichever fighter PlayerWarriorDetailPanel currently selects, in three passes
 * over UI row arrays: stat values, equipment slots and skill slots. Awake registers the static
 * Instance and fills the two row-index maps. Each RefreshSpec call reads those maps, so Awake must
 * run first; with empty maps, no stat or equipment row would change. Equipment and skill slots
 * hold unique ids, which are resolved in the viewed player's bags through NowPlayerInfo and then
 * in the item config for icon, name and level. Skill rows use the row index itself as the slot key
 * instead of a map.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// Stats, equipment and skills tab for the fighter selected in PlayerWarriorDetailPanel.
/// </summary>
public class PlayerWarriorSubDetail : IPanelBase
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so Instance is null once this tab has been
	/// destroyed.
	/// </summary>
	private static PlayerWarriorSubDetail instance = null;
	public static PlayerWarriorSubDetail Instance {
		get { 
			return instance; 
		}
	}
	
	private SpriteLink spriteLink = null;

	/// <summary>
	/// Maps a UI row index to the stat or equip slot it shows; rows without an entry are left
	/// untouched.
	/// </summary>
	private Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>();
	private Dictionary<int, EEquipType> pos2EquipType = new Dictionary<int, EEquipType>();
    
	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
		
		// Stat rows 0 to 11 follow this fixed order; a "prop" array with more than 12 rows leaves
		// the extra rows untouched.
		pos2Prop[0] = EWarriorIntProps.WarriorIntProps_Hp;
		pos2Prop[1] = EWarriorIntProps.WarriorIntProps_Attack;
		pos2Prop[2] = EWarriorIntProps.WarriorIntProps_InnerPower;
		pos2Prop[3] = EWarriorIntProps.WarriorIntProps_Defence;
		pos2Prop[4] = EWarriorIntProps.WarriorIntProps_StaminaPower;
		pos2Prop[5] = EWarriorIntProps.WarriorIntProps_Dodge;
		
		pos2Prop[6] = EWarriorIntProps.WarriorIntProps_AgilityPower;
		pos2Prop[7] = EWarriorIntProps.WarriorIntProps_Crit;
		pos2Prop[8] = EWarriorIntProps.WarriorIntProps_Shove;
		pos2Prop[9] = EWarriorIntProps.WarriorIntProps_Hit;
		
		pos2Prop[10] = EWarriorIntProps.WarriorIntProps_Tenacity;
		pos2Prop[11] = EWarriorIntProps.WarriorIntProps_Wreck;
		
		// Only rows 0 to 4 get an equipment slot, one per equip type.
		pos2EquipType[0] = EEquipType.EquipType_Weapon;
		pos2EquipType[1] = EEquipType.EquipType_Clothes;
		pos2EquipType[2] = EEquipType.EquipType_Ornament;
		pos2EquipType[3] = EEquipType.EquipType_Hat;
		pos2EquipType[4] = EEquipType.EquipType_Shoes;
	}
	
	protected override void OnDestroyCallBack ()
	{
		base.OnDestroyCallBack ();
		instance = null;
	}

	public override void RefreshSpec ()
	{
		base.RefreshSpec ();
        
		// This tab can refresh after the parent panel is gone; it then does nothing.
		if(PlayerWarriorDetailPanel.Instance == null)
		{
			return;
		}

		// The fighter comes from the parent's WarriorTemplateId, so after a roster swipe this
		// shows the newly selected page.
		WrapWarrior w = PlayerWarriorDetailPanel.Instance.NowWarrior;
        
		UILabel l = null;
        
		//prop
		Transform[] props = spriteLink.GetTransformArr("prop");
		for(int i = 0; i < props.Length; i++)
		{
			if(pos2Prop.ContainsKey(i))
			{

				l = props[i].FindChild("Label01").GetComponent<UILabel>();
				// The row caption's string id is the enum member name, for example
				// "WarriorIntProps_Hp", which LanguageManager then resolves.
				LanguageManager.Instance.SetSpriteTextWithStringId(l, "" + pos2Prop[i]);
			
				uint firstNum = 0;
				l = props[i].FindChild("Label02").GetComponent<UILabel>();
				// Nonzero stats are wrapped in an NGUI color tag; zero stays plain.
				if(w.warrior.GetIntProp(pos2Prop[i]) > firstNum)
				{
					l.text = "[148805]" + w.warrior.GetIntProp(pos2Prop[i]) + "[-]";
				}
				else
				{
					l.text = "" + w.warrior.GetIntProp(pos2Prop[i]);
				}
			}
		}
		
        
		//equip 
		Transform[] equips = spriteLink.GetTransformArr("equip");
		for(int i = 0; i < equips.Length; i++)
		{
			if(pos2EquipType.ContainsKey(i))
			{
				UISprite sprite = equips[i].FindChild("Icon").GetComponent<UISprite>();
				UISprite spriteBG = equips[i].FindChild("Quality").GetComponent<UISprite>();
				UILabel name = equips[i].FindChild("Name/Label01").GetComponent<UILabel>();
				UIButton b = equips[i].GetComponent<UIButton>();
				Transform t = equips[i].FindChild("Tip");
				Transform TransName = equips[i].FindChild("Name");
				// The name is cleared before any lookup, so an empty slot or a failed lookup
				// further down leaves no old name behind.
				name.text = "";

				EEquipType et = pos2EquipType[i];
				//有装备 
				if(w.warrior.equipSlots.ContainsKey(et))
				{
					sprite.gameObject.SetActive(true);
					TransName.gameObject.SetActive(true);
					t.gameObject.SetActive(false);

					// The slot stores a unique id rather than an item, and it is resolved in the
					// viewed player's equip bag, not the local player's.
					WrapPBUniqueId key = w.warrior.equipSlots[et];
					
					Bag equipBag = PlayerWarriorDetailPanel.Instance.NowPlayerInfo.allInfo.GetBagByType(EBagType.BagType_Equips);
					WrapEquip we = equipBag.GetWrapEquip(key);
					
					// An unresolved equip or item skips the row after the icon was already
					// enabled, so stale visuals can remain.
					if(we == null)
					{
						Debug.LogError("Find failed!");
						continue;
					}

					ItemBase item = ConfigInstance.Instance().GetItem(we.equip.template_id);
					if(item == null)
					{
						Debug.LogError("Find failed!");
						continue;
					}

					uint stars = we.equip.stars;
					// Equipment frame color comes from its star count, not from the item config
					// quality.
					uint quality = LuaCalcValue.GetColorByStar(stars);
					
					IconDynAtlasManager.Instance.SetSprite(sprite, item.m_AtlasPath, item.m_SpriteName);
					UIHelper.SetQualitySpriteByQuality(spriteBG, quality);
					
					Transform t0 = equips[i].FindChild("Nom");
					t0.gameObject.SetActive(true);
					// The level badge uses the "lvAppend" string id, formatted with the equip's
					// own level.
					LanguageManager.Instance.SetSpriteTextWithStringId(t0.FindChild("L01").GetComponent<UILabel>(), "lvAppend", we.equip.level);
					
					LanguageManager.Instance.SetSpriteText(name, item.m_ItemName + "[-]");
				}
				else //无装备
				{
					sprite.gameObject.SetActive(false);
					TransName.gameObject.SetActive(false);
					t.gameObject.SetActive(true);
					
					Transform t0 = equips[i].FindChild("Nom");
					t0.gameObject.SetActive(false);
					
					// Empty slots use quality 1 for the frame.
					UIHelper.SetQualitySpriteByQuality(spriteBG, 1);
				}
				
			}
		}
		
		
		//skill
		Transform[] skills = spriteLink.GetTransformArr("skill");
		// Skill slots are keyed by uint UI index, so i is uint to match the dictionary key.
		for(uint i = 0; i < skills.Length; i++)
		{
			// Skill rows use the same child layout as equipment rows: Icon, Quality, Name/Label01,
			// Tip and Nom.
			UISprite sprite = skills[i].FindChild("Icon").GetComponent<UISprite>();
			UISprite spriteBG = skills[i].FindChild("Quality").GetComponent<UISprite>();
			UILabel name = skills[i].FindChild("Name/Label01").GetComponent<UILabel>();
			UIButton b = skills[i].GetComponent<UIButton>();
			Transform t = skills[i].FindChild("Tip");
			Transform TransName = skills[i].FindChild("Name");
			name.text = "";

			// A row index with no skill slot key falls through to the empty state with the Tip
			// shown.
			if(w.warrior.skillSlots.ContainsKey(i))
			{
				sprite.gameObject.SetActive(true);
				TransName.gameObject.SetActive(true);
				t.gameObject.SetActive(false);
				WrapPBUniqueId key = w.warrior.skillSlots[i];
				
				// Skills resolve in the viewed player's skill bag. Unlike equipment, the frame
				// quality comes from the item config's Quality.
				Bag skillBag = PlayerWarriorDetailPanel.Instance.NowPlayerInfo.allInfo.GetBagByType(EBagType.BagType_Skills);
				WrapSkill ws = skillBag.GetWrapSkill(key);
				
				if(ws == null)
				{
					Debug.LogError("Find failed!");
					continue;
				}
				ItemBase item = ConfigInstance.Instance().GetItem(ws.skill.template_id);
				if(item == null)
				{
					Debug.LogError("Find failed!");
					continue;
				}
				
				LanguageManager.Instance.SetSpriteText(name, item.m_ItemName + "[-]");
				
				IconDynAtlasManager.Instance.SetSprite(sprite, item.m_AtlasPath, item.m_SpriteName);
				UIHelper.SetQualitySpriteByQuality(spriteBG, item.Quality);
				
				Transform t0 = skills[i].FindChild("Nom");
				t0.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(t0.FindChild("L01").GetComponent<UILabel>(), "lvAppend", ws.skill.level);
			}
			else
			{
				// The empty state hides the icon, name and level badge and shows the Tip,
				// mirroring the empty equipment slot above.
				sprite.gameObject.SetActive(false);
				TransName.gameObject.SetActive(false);
				t.gameObject.SetActive(true);
				Transform t0 = skills[i].FindChild("Nom");
				t0.gameObject.SetActive(false);
				
				UIHelper.SetQualitySpriteByQuality(spriteBG, 1);
			}
		}
	}
}
