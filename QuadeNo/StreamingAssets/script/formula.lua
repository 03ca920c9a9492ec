-- The game's formulas, called from the client as CalcWithFormula(name, params): params is a
-- table of numbers by key, and the result is a table of numbers by the key the caller reads.
-- Plain rules: each value grows with level, stars and quality in a straight line.

local floor = math.floor

local F = {}

-- warriors -----------------------------------------------------------------------------------

F["warrior_props"] = function(p)
    return { value = p.base_value + p.growth * (p.level - 1) + p.base_value * p.stars / 10 + p.card_iq }
end

F["fight_base_prop"] = function(p)
    return { value = p.value + p.growth * (p.level - 1) }
end

F["warrior_props.social_status"] = function(p)
    return { value = p.attack * 2 + p.defence + p.max_hp / 10 + p.crit + p.shove + p.agility }
end

F["warrior_develop.get_consumption"] = function(p)
    return { val = p.level + p.potentialNum }
end

-- constants ----------------------------------------------------------------------------------

F["constants.GetRecuritCost"] = function(p)
    return { value = 10 * p.card_iq }
end

F["constants.GetCardFragmentNum"] = function(p)
    return { value = 5 * p.card_iq }
end

F["constants.GetStarByQuality"] = function(p)
    return { min = p.quality }
end

-- Colour (1..5) of a star count, and the first star count of that colour.
F["constants.GetColorByStar"] = function(p)
    local color = math.min(5, floor(p.star / 2) + 1)
    return { color = color, last_star = (color - 1) * 2 }
end

F["constants.GetMaxStarNum"] = function(p)
    return { star = 10 }
end

-- equipment ----------------------------------------------------------------------------------

F["equip_prop"] = function(p)
    return { value = p.base_value + p.base_growth * p.level + p.base_value * p.star / 5 + p.quality }
end

F["equip_prop.equip_growth_value"] = function(p)
    return { value = p.base_growth * (1 + p.star / 5) + p.quality }
end

-- Star exp the next star needs.
F["equip.equip_add_star_demand_exp"] = function(p)
    return { demand_exp = 20 * (p.stars + 1) }
end

-- Star exp an equipment gives when swallowed.
F["equip.equip_get_add_star_exp"] = function(p)
    return { exp = 10 * p.quality * (p.stars + 1) + p.stars_exp }
end

-- Coins to raise an equipment one level.
F["equip.up_grade_consumption"] = function(p)
    return { coin = (p.level + 1) * 100 * (p.stars + 1) }
end

F["equip.max_level"] = function(p)
    return { max_level = 10 * p.quality }
end

F["equip.swallow_gain_coin"] = function(p)
    return { coin = floor(p.cost / 2) }
end

-- The two gem kinds an equipment of any type takes.
F["equip.equip_type_gem_id"] = function(p)
    return { id1 = 1, id2 = 2 }
end

-- skills -------------------------------------------------------------------------------------

F["skill_prop"] = function(p)
    return { value = p.base_value + p.growth_value * (p.level - 1) }
end

-- Share of a form book's strength, over 10000: full from its best-use level on, and in proportion
-- to the level below it.
F["skill.formbook_activate_amount"] = function(p)
    if p.warrior_level >= p.base_level then
        return { value = 10000 }
    end
    return { value = floor(10000 * p.warrior_level / p.base_level) }
end

-- The rates are percents; the ratio is in hundredths of a hit (Warrior.GetHurt divides it by 100).
F["skill.get_ratio"] = function(p)
    local power = p.attacker_inner_power * p.skill_inner_power_rate
        + p.attacker_outter_power * p.skill_outter_power_rate
        + p.attacker_agility_power * p.skill_agility_power_rate
    return { value = power * p.skill_hurt_rate / 100 * (1 + p.skill_level / 10) }
end

F["skill.social_status"] = function(p)
    return { value = floor((p.attack + p.defence) * (p.attack_ratio + p.hurt_ratio) / 100) * p.attack_num
        + p.attack_open_per + p.status_open_per }
end

-- prices -------------------------------------------------------------------------------------

F["calc_price.equip_price_2"] = function(p)
    return { price = p.WarriorIntProps_OutterPower + p.WarriorIntProps_InnerPower + p.WarriorIntProps_AgilityPower
        + p.WarriorIntProps_StaminaPower + p.WarriorIntProps_Blood / 10 }
end

F["calc_price.skill_price"] = function(p)
    return { price = p.base_value + p.base_growth * (p.level - 1) }
end

-- Buying more action force, sword arena challenges, dungeon challenges and coins: the gold asked
-- grows with the times already bought today. An arena buy gives one challenge: the client counts
-- the challenges bought today as its buys.
F["calc_price.calc_tili"] = function(p)
    return { gold = 20 * (p.day_buy_times + 1), give = 60 }
end

F["calc_price.calc_sword_arena"] = function(p)
    return { gold = 10 * (p.day_buy_times + 1), give = 1 }
end

F["calc_price.calc_instance"] = function(p)
    return { gold = 10 * (p.day_buy_times + 1), give = 3 }
end

F["calc_price.calc_coins"] = function(p)
    return { gold = 10 * (p.day_buy_times + 1), give = 10000 }
end

-- items --------------------------------------------------------------------------------------

F["item.max_level"] = function(p)
    return { level = 10 * p.item_quality }
end

F["item.level_up_exp"] = function(p)
    return { exp = 100 * p.item_quality * (p.level + 1) }
end

F["item.swallow_exp"] = function(p)
    return { exp = 50 * p.item_quality * (p.item_level + 1) + p.nowExp }
end

-- acupoints ----------------------------------------------------------------------------------

F["acupoint_unlockLevel"] = function(p)
    return { value = 10 * p.index }
end

F["acupoint_level_prop"] = function(p)
    return { value = p.value + p.growth * p.level }
end

F["acupoint_level_exp"] = function(p)
    return { value = (p.value + p.growth * p.level) * p.quality }
end

-- expert advice ------------------------------------------------------------------------------

F["expert_advice.get_info_by_type"] = function(p)
    return { cd = 3600 * p.type, exp = 100 * p.level * p.type }
end

-- mysterious store ---------------------------------------------------------------------------

-- A refresh costs one refresh item, or 20 gold (consumption param 6) without one.
F["npc_shop.get_refresh_consume"] = function(p)
    return { item_id = 0, item_num = 1, param_id = 6, param_num = 20 }
end

-- Discount over 10000; 0 is none.
F["npc_shop.get_discount"] = function(p)
    return { value = 0 }
end

-- slaves -------------------------------------------------------------------------------------

-- Income of a slave owner: per second (the client shows it times 60 a minute) the level, and while
-- a flog lasts (the flog cd up to end_flog_time) flog_inc_per in 10000 more; counted from the start
-- time to now or to the end of the slavery, whichever comes first.
F["slave.get_income_per_min"] = function(p)
    local inc = p.now_time < p.end_flog_time and p.flog_inc_per or 0
    return { value = floor(p.level * (10000 + inc) / 10000) }
end

F["slave.get_income"] = function(p)
    local finish = p.now_time
    if p.end_slaver_time > 0 and p.end_slaver_time < finish then
        finish = p.end_slaver_time
    end
    local seconds = math.max(0, finish - p.start_cal_income_time)
    local flogged = math.max(0, math.min(finish, p.end_flog_time) - math.max(p.start_cal_income_time, p.end_flog_time - p.flog_cd))
    return { value = seconds * p.level + floor(flogged * p.level * p.flog_inc_per / 10000) }
end

-- refining -----------------------------------------------------------------------------------

F["lianhua.card_ret"] = function(p)
    return { soul_stone = 10 * p.quality + p.level, up_dan = p.up_dan, money = p.up_money,
        up_warrior_soul = p.up_warrior_soul, develop_dan = p.left_potential }
end

F["lianhua.acupoint_ret"] = function(p)
    return { value = p.acupoint_level * p.quality }
end

F["lianhua.card_soul_ret"] = function(p)
    return { value = 5 * p.quality }
end

-- Coins back for refining: 500 per quality and 100 per star level.
F["lianhua.equip_ret"] = function(p)
    return { money = 500 * p.quality + 100 * p.star_level }
end

F["lianhua.skill_ret"] = function(p)
    return { money = 500 * p.quality + 100 * p.star_level }
end

-- world boss ---------------------------------------------------------------------------------

F["world_boss.get_reward_num"] = function(p)
    return { item_num = floor(p.blood / 100) + math.max(0, 11 - p.order) }
end

F["world_boss.get_last_hurt_coin"] = function(p)
    return { item_num = 1000 * p.level }
end

-- activity -----------------------------------------------------------------------------------

-- Exp rate in percent: 100 all day.
F["active.get_ratio_reward"] = function(p)
    return { val = 100 }
end

-- A name with no formula gives an empty result, as before the script loads.
local function CalcWithFormula(name, params)
    local f = F[name]
    if f == nil then
        return {}
    end
    return f(params)
end

return { CalcWithFormula = CalcWithFormula }
