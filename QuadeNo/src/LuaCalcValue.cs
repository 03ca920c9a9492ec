/*
 * Turns config records and live game objects into named numeric inputs and passes them to Lua
 * formulas through LuaScriptWrapper; the formulas return stats, costs, prices, refunds and limits.
 * Methods that start from a template id resolve it with ConfigInstance.GetItem. They then follow
 * the item's SublistID into a typed config table (warrior, equip or skill), fill a string-keyed
 * dictionary, and call CalcUIntValWithFormula with a formula name and the output key to read. When
 * a checked lookup comes back null, the method ends early with 0, or with an empty dictionary in
 * CalcWarriorReturn. Some methods build on others, such as CalcEquipPrice on CalcEquipProp and
 * CalcSkillSocialStatus on CalcSkillRatioOnWarrior. All methods are static and the class has no
 * fields, so no state is kept between calls.
 */
using System.Collections.Generic;
using UnityEngine;
using data;
using System;

/// <summary>
/// Inputs reach each Lua formula only through the string-keyed dictionaries built in these methods.
/// The key names are what the formula receives, so renaming a key changes the formula's input even
/// though the C# still compiles.
/// </summary>
public class LuaCalcValue {

	/// <summary>
	/// 计算武将一个属性的值
	/// </summary>
	/// <param name="w">武将</param>
	/// <param name="propType">属性类型</param>
	/// <param name="isNowStar">true表示没有升星，false表示升星</param>
	/// <returns>属性值</returns>
	public static uint CalcWarriorProp( WrapWarrior w, EWarriorIntProps propType, bool isNowStar = false )
	{
		uint propVal = 0;
		// The star count and, below, the level are both read from the stored warrior state at the
		// moment of the call.
		uint star = w.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Stars);

		// With isNowStar false (the default), the stored star is raised by one before the
		// calculation. A warrior stored at 3 stars sends stars 4 to the formula, while passing
		// true sends 3.
		if( !isNowStar )
			star = star + 1;

		// Delegates to the id-based overload with the warrior's templateId and current level, so
		// both overloads share one lookup chain and one formula.
		propVal = CalcWarriorProp( w.warrior.templateId, w.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level), propType, star );
		return propVal;
	}

	/// <summary>
	/// 通过武将ID计算武将在某个等级某个星级某个属性的值
	/// </summary>
	/// <param name="warriorId">Warrior identifier.</param>
	/// <param name="level">Level.</param>
	/// <param name="propType">Property type.</param>
	/// <param name="star">Star.</param>
	public static uint CalcWarriorProp( uint warriorId, uint level, EWarriorIntProps propType, uint star = 0 )
	{
		// Five keys are filled below. base_value comes from the props row and growth from the
		// warrior row; level, stars and card_iq (the item quality) complete the set.
		Dictionary< string, float > param = new Dictionary< string, float > ();
		uint val = 0;

		// warriorId is looked up as an item template id, and the item's SublistID then picks the
		// warrior row. This matches the templateId passed in by the overload above.
		ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
		// A null at any lookup in this chain returns 0, so callers see 0 both for an unknown id
		// and for a genuine zero result.
		if( null == item ) return val;

		WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
		if( null == warrior ) return val;

		WarriorPropsConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps ) as WarriorPropsConfig;
		// The warrior row points to a separate props row through warrorPropsId. Base values live
		// on that props row, while growth is read from the warrior row itself.
		WarriorPropsBase props = cfg.GetWarriorPropsById(warrior.warrorPropsId);
		if( null == props ) return val;

		param["base_value"] = (float)props.GetBaseValueByPropType(propType);
		param["growth"] = warrior.GetGrowthPropByWarriorIntType(propType);
		param["level"] = level;
		// star defaults to 0 when callers omit it, so the formula then receives stars 0.
		param["stars"] = star;
		param["card_iq"] = item.Quality;

		// The "warrior_props" formula receives the five keys, and its "value" output is returned
		// as a uint.
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("warrior_props", param, "value" );

		return val;
	}

	/// <summary>
	/// 通过怪物计算武将在某个属性值
	/// </summary>
	/// <returns>The monster hero prop.</returns>
	/// <param name="monsterId">Monster identifier.</param>
	/// <param name="propType">Property type.</param>
	public static uint CalcMonsterHeroProp( uint monsterId, EWarriorIntProps propType, EFightBasePro basePro )
	{
		uint val = 0;
		Dictionary< string, float > param = new Dictionary< string, float > ();
		MonsterConfig cfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Monster) as MonsterConfig;
		// The monster's leaderInfo supplies both the warrior item id and the level used below; a
		// monster id missing from the table returns 0.
		MonsterBase monster = cfg.GetMonsterById(monsterId);
		if( null == monster ) return val;

		// The leader's warriorItemId goes through the same item, SublistID, warrior and props
		// chain as CalcWarriorProp.
		ItemBase item = ConfigInstance.Instance().GetItem(monster.leaderInfo.warriorItemId);
		if( null == item ) return val;

		WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
		if( null == warrior ) return val;

		WarriorPropsConfig configProps = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps ) as WarriorPropsConfig;

		WarriorPropsBase props = configProps.GetWarriorPropsById(warrior.warrorPropsId);
		if( null == props ) return val;

		uint baseVal = 0;
		// Only the Blood prop type reads a base value from the props row. For every other
		// propType, baseVal stays 0, but growth is still read for that propType below.
		switch (propType) {
		case EWarriorIntProps.WarriorIntProps_Blood:
			baseVal = props.GetBaseValueByPropType( EWarriorIntProps.WarriorIntProps_Blood );
			break;

		default:
			break;
		}

		// "value" is used here as an input key and is also the output key read back from the
		// formula below.
		param["value"] = baseVal;
		param["growth"] = warrior.GetGrowthPropByWarriorIntType(propType);
		param["level"] = monster.leaderInfo.level;
		// basePro reaches the formula only as its underlying numeric enum value, under the key
		// "id".
		param["id"] = (uint)basePro;

		// Unlike the player-warrior path, no quality or star count is sent to "fight_base_prop".
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("fight_base_prop", param, "value" );

		return val;
	}

	/// <summary>
	/// 计算招揽武将所需要的元宝数
	/// </summary>
	/// <returns>The recurit cost.</returns>
	/// <param name="quality">武将品质</param>
	public static uint CalcGetRecuritCost( uint quality )
	{
		Dictionary< string, float > param = new Dictionary<string, float> ();
		uint val = 0;

		// Quality is the only input, so two calls with the same quality send identical parameters.
		param["card_iq"] = (float)quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("constants.GetRecuritCost", param, "value");

		return val;

	}
	/// <summary>
	/// Same shape as CalcGetRecuritCost: quality goes in under "card_iq" and the result is read
	/// from "value" of a different formula.
	/// </summary>
	public static uint CalcGetCardFragmentNum( uint quality )
	{
		Dictionary< string, float > param = new Dictionary<string, float> ();
		uint val = 0;

		param["card_iq"] = (float)quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("constants.GetCardFragmentNum", param, "value");

		return val;
	}

	/// <summary>
	/// Gets the star by quality.
	/// </summary>
	/// <returns>The star by quality.</returns>
	/// <param name="quality">Quality.</param>
	public static uint GetStarByQuality( uint quality )
	{
		// An int-valued dictionary is used here, so quality is cast to int before it is sent.
		Dictionary< string, int > param = new Dictionary<string, int> ();
		uint star = 0;

		param["quality"] = (int)quality;

	 	// The result is taken from the formula's "min" output key.
	 	star = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("constants.GetStarByQuality", param, "min");

		return star;
	}

	/// <summary>
	/// 得到星级对应的颜色
	/// </summary>
	/// <returns>The color by star.</returns>
	/// <param name="star">Star.</param>
	public static uint GetColorByStar( uint star )
	{
		Dictionary< string, int > param = new Dictionary<string, int> ();
		param["star"] = (int)star;

		// Returns the "color" output of "constants.GetColorByStar" as a uint.
		uint color = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("constants.GetColorByStar", param, "color");

		return color;
	}

	/// <summary>
	/// 根据starCount 返回候一阶的评分
	/// </summary>
	/// <returns>The last star by star.</returns>
	/// <param name="star">Star.</param>
	public static uint GetLastStarByStar( uint star )
	{
		Dictionary< string, int > param = new Dictionary<string, int> ();
		param["star"] = (int)star;

		// Calls the same formula with the same input as GetColorByStar but reads "last_star", so
		// one formula serves both methods.
		uint color = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("constants.GetColorByStar", param, "last_star");

		return color;
	}

	/// <summary>
	/// 得到游戏里最大的星级，这个是和武将品质关联的
	/// </summary>
	/// <returns>The star count.</returns>
	public static uint MaxStarCount()
	{
		Dictionary< string, int > param = new Dictionary<string, int> ();

		// No inputs are sent; the empty dictionary only fills the call's parameter slot. The
		// result is read from "star".
		uint star = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("constants.GetMaxStarNum", param, "star");

		return star;
	}

	/// <summary>
	/// 计算一个装备的属性点数
	/// </summary>
	/// <returns>The equip property</returns>
	/// <param name="we">We.</param>
	public static uint CalcEquipProp( WrapEquip we )
	{
		uint val = 0;

		// A null argument returns 0 before any config lookup.
		if( null == we ) return val;

		// The equip's template_id resolves to an item, whose SublistID selects the equip template
		// that holds primiVal1 and growthVal.
		ItemBase item = ConfigInstance.Instance().GetItem(we.equip.template_id);
		if( null == item ) return val;

		EquipConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Equip ) as EquipConfig;
		EquipTemplate equip = cfg.GetEquipById(item.SublistID);
		if( null == equip ) return val;

		Dictionary< string, float > param = new Dictionary<string, float> ();

		// The five inputs match the template-id overload below; this overload only takes stars and
		// level from the equip instance.
		param ["base_value"] = (float)equip.primiVal1;
		param ["star"] = we.equip.stars;
		param ["base_growth"] = equip.growthVal;
		param ["level"] = we.equip.level;
		param ["quality"] = item.Quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("equip_prop", param, "value" );

		return val;
	}


	/// <summary>
	/// 计算一个装备的属性点数
	/// </summary>
	/// <returns>The equip property</returns>
	/// <param name="templateId">Template identifier.</param>
	/// <param name="level">Level.</param>
	/// <param name="star">Star.</param>
	public static uint CalcEquipProp( uint templateId, uint level, uint star )
	{
		// Same lookups, keys and "equip_prop" formula as the overload above, but level and star
		// come from the caller instead of an equip instance.
		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(templateId);
		if( null == item ) return val;

		EquipConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Equip ) as EquipConfig;
		EquipTemplate equip = cfg.GetEquipById(item.SublistID);
		if( null == equip ) return val;

		Dictionary< string, float > param = new Dictionary<string, float> ();

		param ["base_value"] = (float)equip.primiVal1;
		param ["star"] = star;
		param ["base_growth"] = equip.growthVal;
		param ["level"] = level;
		param ["quality"] = item.Quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("equip_prop", param, "value" );

		return val;
	}

	/// <summary>
	/// Gets the equip add star demand exp.
	/// </summary>
	/// <returns>The equip add star demand exp.</returns>
	/// <param name = "star">Star.</param>
	/// <param name = "quality">Quality.</param>
	public static uint GetEquipAddStarDemandExp( uint star, uint quality )
	{
		uint demandExp = 0;

		Dictionary< string, float > param = new Dictionary<string, float> ();

		// Only star and quality are sent, and the required exp is read from the "demand_exp"
		// output.
		param ["stars"] = star;
		param ["quality"] = quality;

		demandExp = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("equip.equip_add_star_demand_exp", param, "demand_exp" );

		return demandExp;
	}


	/// <summary>
	/// 获取装备的进阶阶段成长系数
	/// </summary>
	/// <returns>The equip growth value.</returns>
	/// <param name = "templateId">Template identifier.</param>
	/// <param name = "star">Star.</param>
	public static uint GetEquipGrowthValue( uint templateId, uint star)
	{
		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(templateId);
		// An unknown item or equip template returns 0, the same as the default.
		if( null == item ) return 0;

		EquipConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Equip ) as EquipConfig;
		EquipTemplate equip = cfg.GetEquipById(item.SublistID);
		if( null == equip ) return 0;

		Dictionary< string, float > param = new Dictionary<string, float> ();
		param ["base_growth"] = equip.growthVal;
		param ["quality"] = item.Quality;
		param ["star"] = star;

		// Uses the nested formula "equip_prop.equip_growth_value". It receives base_growth,
		// quality and star, but no level.
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("equip_prop.equip_growth_value", param, "value" );

		return val;


	}

	public static uint GetEquipGrowthValue( WrapEquip we )
	{
		// Reads template_id and stars from the equip instance and defers to the id-based overload.
		return GetEquipGrowthValue( we.equip.template_id, we.equip.stars);
	}

	/// <summary>
	/// Gets the swallow equip add exp.
	/// </summary>
	/// <returns>The swallow equip add exp.</returns>
	/// <param name="we">用来吞噬的装备</param>
	public static uint GetSwallowEquipAddExp( WrapEquip we ) 
	{
		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(we.mEquip.template_id);
		if( null == item ) return 0;

		Dictionary< string, float > param = new Dictionary<string, float> ();

		// The current star count and stars_exp are sent along with the item quality, and the
		// result is read from "exp".
		param["stars"] = we.equip.stars;
		param["stars_exp"] = we.equip.stars_exp;
		param["quality"] = item.Quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip.equip_get_add_star_exp", param, "exp" );

		return val;
	}

	/// <summary>
	/// 得到装备升级需要消耗的金币数
	/// </summary>
	/// <param name="stars">星级</param>
	/// <param name="level">等级</param>
	public static uint GetEquipUpgradeConsumptionCoin( uint stars, uint level )
	{
		uint val = 0;

		Dictionary< string, float > param = new Dictionary<string, float> ();
		// Only stars and level determine the coin cost; the result is read from the "coin" output.
		param["stars"] = stars;
		param["level"] = level;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("equip.up_grade_consumption", param, "coin" );

		return val;
	}


	/// <summary>
	/// 计算装备强化的最大等级
	/// </summary>
	/// <returns>The equip strengthen max level.</returns>
	/// <param name = "quality">Quality.</param>
	public static uint GetEquipStrengthenMaxLevel( uint quality )
	{
		uint val = 0;

		Dictionary< string, float > param = new Dictionary<string, float> ();
		// Quality alone decides the strengthening cap, read from "max_level".
		param["quality"] = quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("equip.max_level", param, "max_level");

		return val;
	}

	/// <summary>
	/// Gets the sell equip price.
	/// </summary>
	/// <returns>The sell equip price.</returns>
	/// <param name="templateId">Template identifier.</param>
	/// <param name="cost">Cost.</param>
	public static uint GetSellEquipPrice( uint templateId, uint cost )
	{
		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(templateId);
		if( null == item ) return val;

		// A sellLoot of 0 returns 0 immediately, skipping the strengthening refund. Otherwise the
		// refund is added: sellLoot 100 with a refund of 20 gives 120.
		val = item.sellLoot;
		if (0 == val) {
			return val;
		}

		val += CalcEquipStrengthenReturn(cost);

		return val;
	}

	/// <summary>
	/// Calcs the equip strengthen return.
	/// </summary>
	/// <returns>The equip strengthen return.</returns>
	/// <param name="cost">金币</param>
	public static uint CalcEquipStrengthenReturn( uint cost )
	{
		uint val = 0;

		Dictionary< string, float > param = new Dictionary<string, float> ();
		// cost is the coin amount passed in; the refund is the "coin" output of
		// "equip.swallow_gain_coin".
		param["cost"] = cost;

		// 强化返回的金币
		val += LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip.swallow_gain_coin", param, "coin" );

		return val;
	}

	public static uint GetSellEquipPrice( WrapEquip equip )
	{
		// This overload does not read sellLoot. It returns CalcEquipReturn, which prices the equip
		// from quality and stars and adds the refund for the equip's recorded cost.
		return CalcEquipReturn(equip);
	}

	/// <summary>
	/// Gets the gem flags by equip type.
	/// </summary>
	/// <returns>The gem flags by equip type.</returns>
	/// <param name="equipType">Equip type.</param>
	public static List< uint > GetGemFlagsByEquipType( uint equipType )
	{
		Dictionary< string, int > param = new Dictionary<string, int> ();
		param["type"] = (int)equipType;

		Dictionary<string,int> val = new Dictionary<string, int> ();

		// CalcWithFormula returns the formula's whole output dictionary instead of one named
		// value.
		val = LuaScriptWrapper.Instance.CalcWithFormula ("equip.equip_type_gem_id", param);

		List<uint> lst = new List<uint> ();

		// The output must contain "id1" and "id2", because Dictionary's indexer throws
		// KeyNotFoundException for a missing key. The returned list holds two entries, with id1
		// first.
		lst.Add( (uint)val["id1"] );
		lst.Add( (uint)val["id2"] );

		return lst;
	}

	/// <summary>
	/// 计算武将技能的加成
	/// </summary>
	/// <returns>The skill power.</returns>
	/// <param name="ws">技能数据</param>
	public static uint CalcSkillPower( WrapSkill ws )
	{
		Dictionary< string, float > param = new Dictionary<string, float> ();

		uint val = 0;

		// A null argument returns 0 before any lookup.
		if( null == ws ) return val;

		ItemBase item = ConfigInstance.Instance().GetItem(ws.skill.template_id);
		if( null == item ) return val;

		SkillConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Skill ) as SkillConfig;
		SkillBase skill = cfg.GetSkillById(item.SublistID);
		if( null == skill ) return val;

		// base_value, growth_value and level are the three inputs of "skill_prop".
		param["base_value"] = skill.primiVal;
		param["growth_value"] = skill.growRatio;
		param["level"] = (float)ws.skill.level;

		uint skillVal = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("skill_prop", param, "value" );

		return skillVal;
	}

	/// <summary>
	/// Calcs the skill power.
	/// </summary>
	/// <returns>The skill power.</returns>
	/// <param name="skillItemId">Skill item identifier.</param>
	/// <param name="level">Level.</param>
	public static uint CalcSkillPower( uint skillItemId, uint level )
	{
		Dictionary< string, float > param = new Dictionary<string, float> ();

		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(skillItemId);
		if( null == item ) return val;

		SkillConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Skill ) as SkillConfig;
		SkillBase skill = cfg.GetSkillById(item.SublistID);
		if( null == skill ) return val;

		// Same inputs and formula as the WrapSkill overload, with the level taken from the caller.
		param["base_value"] = skill.primiVal;
		param["growth_value"] = skill.growRatio;
		param["level"] = (float)level;

		uint skillVal = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("skill_prop", param, "value" );

		return skillVal;
	}

	/// <summary>
	/// 计算心法单行属性
	/// </summary>
	/// <returns>The form book single line power.</returns>
	/// <param name="baseValue">起始值.</param>
	/// <param name="addValue">等级成长.</param>
	/// <param name="level">等级.</param>
	public static int CalcFormBookSingleLinePower( int baseValue, int addValue, uint level )
	{
		// Uses an int dictionary and CalcIntValWithFormula on the same "skill_prop" formula as
		// CalcSkillPower, so signed values go in and a signed result comes back.
		Dictionary< string, int > param = new Dictionary<string, int> ();

		int skillVal = 0;

		param["base_value"] = baseValue;
		param["growth_value"] = (int)addValue;
		param["level"] = (int)level;

		skillVal = LuaScriptWrapper.Instance.CalcIntValWithFormula ("skill_prop", param, "value" );

		return skillVal;
	}

	/// <summary>
	/// 计算招募武将及后面扣的战功
	/// </summary>
	/// <returns>The formbook activate amount.</returns>
	/// <param name="baseLevel">Base level.</param>
	/// <param name="heroLevel">Hero level.</param>
	public static uint CalcFormbookActivateAmount( uint baseLevel, uint heroLevel )
	{
		uint val = 0;

		Dictionary< string, int > param = new Dictionary<string, int> ();

		// The two levels are sent as base_level and warrior_level, and the result is read from
		// "value".
		param["base_level"] = (int)baseLevel;
		param["warrior_level"] = (int)(heroLevel);

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("skill.formbook_activate_amount", param, "value" );

		return val;
	}

	/// <summary>
	/// 计算武将技能对战斗力的系数
	/// </summary>
	/// <returns>The skill ratio on warrior.</returns>
	/// <param name="warrior">武将</param>
	/// <param name="skill">技能</param>
	public static uint CalcSkillRatioOnWarrior( Warrior warrior, PBSkill skill, uint skillLevel = 0 )
	{
		Dictionary< string, float > param = new Dictionary<string, float> ();

		uint val = 0;

		// If either argument is null, the method returns 0.
		if( null == warrior || null == skill ) return val;

		// The warrior's inner, outer and agility powers are read before the skill lookup. A later
		// null lookup still returns 0.
		param["attacker_inner_power"] = warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_InnerPower);
		param["attacker_outter_power"] = warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_OutterPower);
		param["attacker_agility_power"] = warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_AgilityPower);

		ItemBase item = ConfigInstance.Instance().GetItem(skill.template_id);
		if( null == item ) return val;

		SkillConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Skill ) as SkillConfig;
		SkillBase sk = cfg.GetSkillById(item.SublistID);
		if( null == sk ) return val;

		param["skill_inner_power_rate"] = sk.innerPowerRate;
		param["skill_outter_power_rate"] = sk.outPowerRate;
		param["skill_agility_power_rate"] = sk.qinggongRate;
		param["skill_hurt_rate"] = sk.hurtRatio;
		// A skillLevel of 0 means the skill's own level is used. With skillLevel 0 and skill.level
		// 4 the formula gets 4; with skillLevel 6 it gets 6.
		param["skill_level"] = (float)((skillLevel == 0) ? skill.level : skillLevel);

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("skill.get_ratio", param, "value" );

		return val;
	}

	/// <summary>
	/// Calcs the skill social status.
	/// </summary>
	/// <returns>The skill social status.</returns>
	/// <param name="warrior">Warrior.</param>
	/// <param name="skill">Skill.</param>
	public static uint CalcSkillSocialStatus( Warrior warrior, PBSkill skill, uint skillLevel = 0 )
	{
		Dictionary< string, int > param = new Dictionary<string, int> ();

		uint val = 0;

		if( null == warrior || null == skill ) return val;

		ItemBase item = ConfigInstance.Instance().GetItem(skill.template_id);
		if( null == item ) return val;

		SkillConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Skill ) as SkillConfig;
		SkillBase sk = cfg.GetSkillById(item.SublistID);
		if( null == sk ) return val;

		// The ratio is computed with the same skillLevel override and sent as attack_ratio.
		// CalcSkillRatioOnWarrior repeats the item and skill lookups on its own.
		uint ratio = CalcSkillRatioOnWarrior(warrior, skill, skillLevel);
		
		// This dictionary is int-valued, so every warrior prop and skill field below is cast to
		// int before it is sent.
		param["attack"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Attack);
		param["defence"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Defence);
		param["attack_ratio"] = (int)ratio;
		param["hurt_ratio"] = (int)sk.hurtRatio;
		param["attack_num"] = (int)sk.randomMaxVal;
		param["attack_open_per"] = (int)sk.skillRate;
		param["status_open_per"] = (int)sk.statuRate;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("skill.social_status", param, "value" );

		return val;
	}

	/// <summary>
	/// Calcs the equip price.
	/// </summary>
	/// <returns>The equip price.</returns>
	/// <param name="equip">Equip.</param>
	public static uint CalcEquipPrice( WrapEquip equip )
	{
		Dictionary< string, float > param = new Dictionary<string, float> ();

		uint val = 0;

		if( null == equip ) return val;

		// The equip's stat value is computed first. It is then placed under the one prop key that
		// matches the template's propType1.
		uint eqVal = CalcEquipProp( equip );

		ItemBase item = ConfigInstance.Instance().GetItem(equip.equip.template_id);
		if( null == item ) return val;

		EquipConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Equip ) as EquipConfig;
		EquipTemplate eq = cfg.GetEquipById(item.SublistID);
		if( null == eq ) return val;

		// All five keys are always set. For example, a propType1 of InnerPower puts eqVal under
		// "WarriorIntProps_InnerPower" and 0 under the other four, and a propType1 matching none
		// of the five sends all zeros.
		if( eq.propType1 == (uint)EWarriorIntProps.WarriorIntProps_OutterPower )
			param ["WarriorIntProps_OutterPower"] = (float)eqVal;
		else
			param ["WarriorIntProps_OutterPower"] = 0;
		
		if( eq.propType1 == (uint)EWarriorIntProps.WarriorIntProps_InnerPower )
			param ["WarriorIntProps_InnerPower"] = (float)eqVal;
		else
			param ["WarriorIntProps_InnerPower"] = 0;
		
		if( eq.propType1 == (uint)EWarriorIntProps.WarriorIntProps_AgilityPower )
			param ["WarriorIntProps_AgilityPower"] = (float)eqVal;
		else
			param ["WarriorIntProps_AgilityPower"] = 0;
		
		if( eq.propType1 == (uint)EWarriorIntProps.WarriorIntProps_StaminaPower )
			param["WarriorIntProps_StaminaPower"] = (float)eqVal;
		else
			param ["WarriorIntProps_StaminaPower"] = 0;
		
		if( eq.propType1 == (uint)EWarriorIntProps.WarriorIntProps_Blood )
		 	param ["WarriorIntProps_Blood"] = (float)eqVal;
		else
			param ["WarriorIntProps_Blood"] = 0;

		// The price is read from the "price" output of "calc_price.equip_price_2".
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("calc_price.equip_price_2", param, "price" );

		return val;
	}


	/// <summary>
	/// Calcs the skill price.
	/// </summary>
	/// <returns>The skill price.</returns>
	/// <param name="skill">Skill.</param>
	public static uint CalcSkillPrice(Warrior warrior, WrapSkill skill )
	{
		Dictionary< string, float > param = new Dictionary<string, float> ();

		uint val = 0;

		if( null == skill ) return val;

		ItemBase item = ConfigInstance.Instance().GetItem(skill.skill.template_id);
		if( null == item ) return val;

		SkillConfig cfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Skill ) as SkillConfig;
		SkillBase sk = cfg.GetSkillById(item.SublistID);
		if( null == sk ) return val;

		// The price depends on priceBase, priceGrowth and the skill's current level.
		param ["base_value"] = sk.priceBase;
		param["base_growth"] = sk.priceGrowth;
		param["level"] = (float)skill.skill.level;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("calc_price.skill_price", param, "price" );

		return val;
	}


	/// <summary>
	/// 计算武将身价
	/// </summary>
	/// <returns>The warrior price.</returns>
	/// <param name="warrior">Warrior.</param>
	public static uint CalcWarriorPrice( Warrior warrior )
	{
		Dictionary< string, int > param = new Dictionary<string, int> ();

		uint val = 0;

		if( null == warrior || null == warrior ) return val;

		// Six combat props feed "warrior_props.social_status"; level, quality and stars are not
		// sent.
		param["attack"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Attack);
		param["crit"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Crit);
		param["defence"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Defence);
		param["max_hp"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_MaxHp);
		param["shove"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Shove);
		param["agility"] = (int)warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_AgilityPower);
		
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("warrior_props.social_status", param, "value" );

		return val;
	}

	/// <summary>
	/// Gets the item max level.
	/// </summary>
	/// <returns>The item max level.</returns>
	/// <param name="itemId">Item identifier.</param>
	public static uint GetItemMaxLevel( uint itemId )
	{
		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(itemId);
		if( null == item ) return val;

		Dictionary<string, float> param = new Dictionary<string, float> ();

		// Item type and quality decide the level cap, which is read from the "level" output.
		param["item_type"] = item.ItemType;
		param["item_quality"] = item.Quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("item.max_level", param, "level" );

		return val;
	}

	/// <summary>
	/// Gets the item level up need exp.
	/// </summary>
	/// <returns>The item level up need exp.</returns>
	/// <param name="itemId">Item identifier.</param>
	/// <param name="level">Level.</param>
	public static uint GetItemLevelUpNeedExp( uint itemId, uint level )
	{
		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(itemId);
		if( null == item ) return val;

		Dictionary<string, float> param = new Dictionary<string, float> ();

		param["item_type"] = item.ItemType;
		param["item_quality"] = item.Quality;
		// level is the item's current level; the formula returns the exp needed from that level
		// under "exp".
		param["level"] = level;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("item.level_up_exp", param, "exp" );

		return val;
	}

	/// <summary>
	/// 获取吞噬道具能获得的经验
	/// </summary>
	/// <returns>The item swallow exp.</returns>
	/// <param name="itemId">Item identifier.</param>
	/// <param name="level">Level.</param>
	public static uint GetItemSwallowExp( uint itemId, uint level, uint nowExp )
	{
		uint val = 0;

		ItemBase item = ConfigInstance.Instance().GetItem(itemId);
		if( null == item ) return val;

		Dictionary<string, float> param = new Dictionary<string, float> ();

		param["item_type"] = item.ItemType;
		param["item_quality"] = item.Quality;
		param["item_level"] = level;
		// The item's current exp goes in under "nowExp" together with its type, quality and level.
		param["nowExp"] = nowExp;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("item.swallow_exp", param, "exp" );

		return val;
	}

	/// <summary>
	/// 获取穴位表里面开启穴位条件
	/// </summary>
	/// <returns>The acupoint unlock level.</returns>
	/// <param name="index">Index.</param>
	public static uint GetAcupointUnlockLevel( uint index )
	{
		uint val = 0;

		Dictionary<string, float> param = new Dictionary<string, float> ();

		// The acupoint index is the only input.
		param["index"] = index;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("acupoint_unlockLevel", param, "value" );

		return val;
	}

	/// <summary>
	/// 获取穴位等级给武将带来的属性
	/// </summary>
	/// <returns>The acupoint prop.</returns>
	/// <param name="acupointId">Acupoint identifier.</param>
	/// <param name="level">Level.</param>
	public static uint GetAcupointProp( uint acupointId, uint level )
	{
		uint val = 0;

		// Acupoint rows come straight from GetAcupointByID, not through GetItem and SublistID.
		AcupointTemplate acupoint = ConfigInstance.Instance().GetAcupointByID(acupointId);
		if( null == acupoint ) return val;

		Dictionary<string, float> param = new Dictionary<string, float> ();

		param["level"] = level;
		// "value" carries initialEffect and "growth" carries effectGrowth.
		param["value"] = acupoint.initialEffect;
		param["growth"] = acupoint.effectGrowth;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("acupoint_level_prop", param, "value" );

		return val;
	}

	/// <summary>
	/// 获取穴位等级升级需要的经验值
	/// </summary>
	/// <returns>The acupoint level up need exp.</returns>
	/// <param name="acupointId">Acupoint identifier.</param>
	/// <param name="level">Level.</param>
	public static uint GetAcupointLevelUpNeedExp( uint acupointId, uint level )
	{
		uint val = 0;

		AcupointTemplate acupoint = ConfigInstance.Instance().GetAcupointByID(acupointId);
		if( null == acupoint ) return val;

		Dictionary<string, float> param = new Dictionary<string, float> ();

		param["level"] = level;
		// Uses the same level, value and growth keys as GetAcupointProp, but filled from
		// upgradeExp and expGrowth, plus quality, for a different formula.
		param["value"] = acupoint.upgradeExp;
		param["growth"] = acupoint.expGrowth;
		param["quality"] = acupoint.quality;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("acupoint_level_exp", param, "value" );

		return val;
	}

	public static uint GetAdviceCD( uint type )
	{
		uint val = 0;

		Dictionary<string, float> param = new Dictionary<string, float> ();

		// The level comes from HeroData at call time, so results follow the hero's current level.
		param["level"] = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Level);
		param["type"] = type;

		// GetAdviceCD and GetAdviceExp call this same formula with the same inputs and read "cd"
		// and "exp" respectively.
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("expert_advice.get_info_by_type", param, "cd" );

		return val;
	}

	public static uint GetAdviceExp( uint type )
	{
		uint val = 0;

		Dictionary<string, float> param = new Dictionary<string, float> ();
		
		param["level"] = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Level);
		param["type"] = type;
		
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("expert_advice.get_info_by_type", param, "exp" );

		return val;
	}

	public static Dictionary<string, float> GetRefreshConsumption( uint type )
	{
		Dictionary<string, float> val = new Dictionary<string, float> ();

		Dictionary<string, float> param = new Dictionary<string, float> ();

		param["type"] = type;

		// The formula's whole output dictionary is returned to the caller.
		val = LuaScriptWrapper.Instance.CalcWithFormula ("npc_shop.get_refresh_consume", param);

		return val;
	}

	public static uint GetDiscount( uint type )
	{
		uint val = 0;

		Dictionary<string, float> param = new Dictionary<string, float> ();
		
		// The VIP level is read from ConfigInstance at call time and sent together with the shop
		// type.
		param["vip_level"] = ConfigInstance.Instance().GetMyVIPLV();
		param["type"] = type;
		
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula ("npc_shop.get_discount", param, "value" );

		return val;
	}

	/// <summary>
	/// Gets the slave income.
	/// </summary>
	/// <returns>The slave income.</returns>
	/// <param name="level">Level.</param>
	/// <param name="startCalTime">Start cal time.</param>
	/// <param name="endFlogTime">End flog time.</param>
	/// <param name="endSlaverTime">End slaver time.</param>
	/// <param name="nowTime">Now time.</param>
	public static uint GetSlaveIncome( uint level, uint startCalTime, uint endFlogTime, uint endSlaverTime, uint nowTime )
	{
		uint val = 0;

		// The constants are fetched by numeric id on every call; the variable names are the only
		// labels they carry here.
		uint flogCD = ConfigInstance.Instance().SCGetConstantValueById(31004);
		uint slaverCD = ConfigInstance.Instance().SCGetConstantValueById(31009);
		uint flogInc = ConfigInstance.Instance().SCGetConstantValueById(31008);
		uint slaverDec = ConfigInstance.Instance().SCGetConstantValueById(31013);
		uint flogStart = ConfigInstance.Instance().SCGetConstantValueById(31007);

		Dictionary<string ,int > param = new Dictionary<string, int> ();

		// All time values and constants are cast to int for the int-valued dictionary.
		param["start_cal_income_time"] = (int)startCalTime;
		param["end_flog_time"] = (int)endFlogTime;
		param["end_slaver_time"] = (int)endSlaverTime;
		param["now_time"] = (int)nowTime;
		param["level"] = (int)level;
		param["flog_cd"] = (int)flogCD;
		param["slaver_cd"] = (int)slaverCD;
		param["slaver_dec"] = (int)slaverDec;
		param["flog_inc_per"] = (int)flogInc;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula( "slave.get_income", param, "value");

		return val;
	}

	/// <summary>
	/// The parameter order differs from GetSlaveIncome: level is fourth here but first there, so
	/// positional calls must follow each signature.
	/// </summary>
	public static uint CalcIncomePerMin( uint startCalTime, uint endFlogTime, uint endSlaverTime, uint level, uint nowTime )
	{
		uint flogCD = ConfigInstance.Instance().SCGetConstantValueById(31004);
		uint slaverCD = ConfigInstance.Instance().SCGetConstantValueById(31009);
		uint flogInc = ConfigInstance.Instance().SCGetConstantValueById(31008);
		uint slaverDec = ConfigInstance.Instance().SCGetConstantValueById(31013);

		uint val = 0;

		Dictionary<string ,int > param = new Dictionary<string, int> ();
		
		param["start_cal_income_time"] = (int)startCalTime;
		param["end_flog_time"] = (int)endFlogTime;
		param["end_slaver_time"] = (int)endSlaverTime;
		param["now_time"] = (int)nowTime;
		param["level"] = (int)level;
		param["flog_cd"] = (int)flogCD;
		param["slaver_cd"] = (int)slaverCD;
		param["slaver_dec"] = (int)slaverDec;
		param["flog_inc_per"] = (int)flogInc;

		// Sends the same nine keys as GetSlaveIncome to "slave.get_income_per_min".
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("slave.get_income_per_min", param, "value" );

		return val;
	}

	/// <summary>
	/// Calcs the warrior return.
	/// </summary>
	/// <returns>The warrior return.</returns>
	public static Dictionary<string, int> CalcWarriorReturn( WrapWarrior ww )
	{
		Dictionary<string, int> val = new Dictionary<string, int>();

		Dictionary<string, int> param = new Dictionary<string, int> ();

		ItemBase item = ConfigInstance.Instance().GetItem(ww.warrior.templateId);
		// An unknown item returns an empty dictionary, not null.
		if( null == item ) return val;

		param["level"] = (int)ww.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level);
		param["quality"] = (int)item.Quality;
		
		// This table gives soul, dan and coin costs per quality and star.
		WarriorUpgradeStarConfig cfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig;

		uint upWarriorSoul = 0;
		uint upDan = 0;
		uint upMoney = 0;
		uint nowStar = ww.warrior.GetIntProp( EWarriorIntProps.WarriorIntProps_Stars );
		uint maxStar = GetStarByQuality(item.Quality);
		
		// Adds the upgrade costs for each star from the GetStarByQuality value up to one below the
		// current star. A start of 2 and a current star of 5 add stars 2, 3 and 4; a current star
		// at or below the start adds nothing, so zeros are sent. Missing rows are skipped.
		for (uint i = maxStar; i < nowStar; i++ )
		{
			WarriorUpgradeStarTemplate warriorUpStar = cfg.GetWarriorUpgradeStarConsumByStarAndQualily( item.Quality, i );
			if( null == warriorUpStar ) continue;
			
			upWarriorSoul += warriorUpStar.soulConsum;
			upDan += warriorUpStar.upDanConsum;
			upMoney += warriorUpStar.coinConsum;
		}
		
		param["up_warrior_soul"] = (int)upWarriorSoul;
		param["up_dan"] = (int)upDan;
		param["up_money"] = (int)upMoney;
		
		// The warrior's remaining potential is sent as left_potential.
		param["left_potential"] = (int)ww.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Potentiality);
		
		// The formula's whole output dictionary becomes the return value and is then extended with
		// acupoint refunds.
		val = LuaScriptWrapper.Instance.CalcWithFormula("lianhua.card_ret", param);
		
		// Adds one acupoint refund per acupoint entry, from that acupoint's level and the
		// warrior's quality.
		foreach( PBAcupoint pa in ww.warrior.acupoints.Values )
		{
			// The formula output must contain "soul_stone", since += on a missing key throws
			// KeyNotFoundException.
			val["soul_stone"] +=(int)CalcAcupointReturn( pa.level, item.Quality );
		}

		return val;
	}
	
	/// <summary>
	/// The level passed here is the acupoint's level, under the key "acupoint_level".
	/// </summary>
	private static uint CalcAcupointReturn( uint level, uint quality )
	{
		// Private helper called once for each acupoint by CalcWarriorReturn.
		uint val = 0;
		
		Dictionary< string, float> param = new Dictionary<string, float>();
		
		param["acupoint_level"] = level;
		param["quality"] = quality;
		
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.acupoint_ret", param, "value");

		return val;
	}
	
	public static uint CalcSoulReturnNum( uint quality )
	{
		uint val = 0;
		
		Dictionary< string, int> param = new Dictionary<string, int>();
		
		param["quality"] = (int)quality;
		
		// Quality alone decides this refund, read from "value".
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.card_soul_ret", param, "value");
		
		return val;
	}

	/// <summary>
	/// Calcs the equip return.
	/// </summary>
	/// <returns>The equip return.</returns>
	/// <param name="we">We.</param>
	public static uint CalcEquipReturn( WrapEquip we )
	{
		uint val = 0;

		Dictionary<string, int> param = new Dictionary<string, int>();
		ItemBase item = ConfigInstance.Instance().GetItem(we.equip.template_id);

		// The equip's quality and stars go to "lianhua.equip_ret". The refund for its recorded
		// cost is then added, so a base of 50 with a refund of 30 gives 80.
		param["quality"] = (int)item.Quality;
		param["star_level"] = (int)we.equip.stars;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.equip_ret", param, "money");

		val += CalcEquipStrengthenReturn( we.equip.cost );

		return val;
	}

	/// <summary>
	/// Calcs the skill return.
	/// </summary>
	/// <returns>The skill return.</returns>
	/// <param name="ws">Ws.</param>
	public static uint CalcSkillReturn( WrapSkill ws )
	{
		uint val = 0;
		
		Dictionary<string, int> param = new Dictionary<string, int>();
		ItemBase item = ConfigInstance.Instance().GetItem(ws.skill.template_id);
		
		param["quality"] = (int)item.Quality;
		// The skill's level is sent under the key "star_level".
		param["star_level"] = (int)ws.skill.level;
		
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.skill_ret", param, "money");
		
		return val;
	}

	/// <summary>
	/// Calcs the get world boss reward.
	/// </summary>
	/// <returns>The get world boss reward.</returns>
	/// <param name="hurt">世界boss伤害.</param>
	/// <param name="order">世界boss排名.</param>
	public static uint CalcGetWorldBossReward( uint hurt, uint order = 1 )
	{
		uint val = 0;

		Dictionary<string, int> param = new Dictionary<string, int>();

		// The damage is sent under "blood", and order defaults to 1 when omitted.
		param["blood"] = (int)hurt;
		param["order"] = (int)order;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("world_boss.get_reward_num", param, "item_num");

		return val;
	}

	public static uint CalcGetWorldBossLastHurtReward( uint level, uint order = 1 )
	{
		uint val = 0;
		
		Dictionary<string, int> param = new Dictionary<string, int>();
		
		param["level"] = (int)level;
		param["order"] = (int)order;
		
		// The coin amount is read from "item_num", the same output key as the damage reward.
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("world_boss.get_last_hurt_coin", param, "item_num");

		return val;
	}
	
	/// <summary>
	/// Calcs the tili cost and give.
	/// </summary>
	/// <returns>The tili cost and give.</returns>
	/// <param name="times">Times.</param>
	public static PBUIntPair CalcTiliCostAndGive( uint times )
	{
		Dictionary<string, int> param = new Dictionary<string, int>();
		Dictionary<string, int> ret = null;

		param["day_buy_times"] = (int)times;

		ret = LuaScriptWrapper.Instance.CalcWithFormula("calc_price.calc_tili", param);
		
		// The output must contain "gold" and "give": gold becomes first and give becomes second in
		// the pair.
		return new PBUIntPair(){
			first = (uint)ret["gold"],
			second = (uint)ret["give"]
		};
	}

	/// <summary>
	/// Calcs the sword challenge times cost and give.
	/// </summary>
	/// <returns>The sword challenge times cost and give.</returns>
	/// <param name="times">Times.</param>
	public static PBUIntPair CalcSwordChallengeTimesCostAndGive( uint times )
	{
		Dictionary<string, int> param = new Dictionary<string, int>();
		Dictionary<string, int> ret = null;
		
		param["day_buy_times"] = (int)times;
		
		// Same pattern as CalcTiliCostAndGive, with a different formula.
		ret = LuaScriptWrapper.Instance.CalcWithFormula("calc_price.calc_sword_arena", param);
		
		return new PBUIntPair(){
			first = (uint)ret["gold"],
			second = (uint)ret["give"]
		};
	}

	public static PBUIntPair CalcDungeonChallengeTimesCostAndGive( uint times )
	{
		Dictionary<string, int> param = new Dictionary<string, int>();
		Dictionary<string, int> ret = null;
		
		param["day_buy_times"] = (int)times;
		
		// Same pattern as CalcTiliCostAndGive; the output must hold "gold" and "give".
		ret = LuaScriptWrapper.Instance.CalcWithFormula("calc_price.calc_instance", param);
		
		return new PBUIntPair(){
			first = (uint)ret["gold"],
			second = (uint)ret["give"]
		};
	}

	/// <summary>
	/// Calcs the coin cost and give.
	/// </summary>
	/// <returns>The coin cost and give.</returns>
	/// <param name="times">Times.</param>
	public static PBUIntPair CalcCoinCostAndGive( uint times )
	{
		Dictionary<string, int> param = new Dictionary<string, int>();
		Dictionary<string, int> ret = null;
		
		param["day_buy_times"] = (int)times;
		
		// Same pattern as CalcTiliCostAndGive; gold maps to first and give to second.
		ret = LuaScriptWrapper.Instance.CalcWithFormula("calc_price.calc_coins", param);
		
		return new PBUIntPair(){
			first = (uint)ret["gold"],
			second = (uint)ret["give"]
		};
	}

	/// <summary>
	/// Gets the now exp ratio.
	/// </summary>
	/// <returns>The now exp ratio.</returns>
	public static uint GetNowExpRatio()
	{
		uint val = 0;

		uint time = LocalServerTimeManager.Instance.GetNowTime();
		// Only month, day, hour and minute are sent, so the year and seconds have no effect on the
		// ratio.
		DateTime date = LocalServerTimeManager.ConvertIntDateTime( time );

		Dictionary<string, int> param = new Dictionary<string, int>();
		param["month"] = (int)date.Month;
		param["day"] = (int)date.Day;
		param["hour"] = (int)date.Hour;
		param["minute"] = (int)date.Minute;

		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("active.get_ratio_reward", param, "val");
	
		return val;
	}

	public static uint GetNowCultivateConsumption( uint level, uint potentialNum )
	{
		uint val = 0;

		Dictionary<string, int> param = new Dictionary<string, int>();
		param["level"] = (int)level;
		param["potentialNum"] = (int)potentialNum;
		
		// The level and potential count decide the cost, read from the "val" output.
		val = LuaScriptWrapper.Instance.CalcUIntValWithFormula("warrior_develop.get_consumption", param, "val");

		return val;
	}

}
