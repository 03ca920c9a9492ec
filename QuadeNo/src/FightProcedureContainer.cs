/*
 * Turns the stored byte array into a fight procedure and, by default, rewrites the left side so
 * the current player appears as its leader. The leader fighter takes the player's role id, warrior
 * template, level, name, icon and VIP level. Every sequence, round and attack is then walked to
 * swap the old leader warrior's primary skill id for the player's warrior's primary skill id.
 * Template ids are resolved through the item config and then the warrior config via SublistID. A
 * missing config entry or any exception during the work yields null.
 */
using UnityEngine;

using System.IO;
using System;


/// <summary>
/// Fight procedure container. in current, use prefab to save and transfer.
/// </summary>
public class FightProcedureContainer : MonoBehaviour
{
    /// <summary>
    /// Raw serialized procedure. Each GetFightProcedure call deserializes it again, so edits to a
    /// returned procedure never reach these bytes.
    /// </summary>
    [SerializeField]
    public byte[] procedureData;
	/// <summary>
	/// One serializer shared by every container instance.
	/// </summary>
	private static EmpriseSerializer serializer = new EmpriseSerializer();

    /// <summary>
    /// Deserialize procedure data.
    /// </summary>
    /// <returns>The fight procedure.</returns>
    public data.PBFightProcedure GetFightProcedure(bool changeLeftHeroToSelf = true)
    {
        if(null == serializer)
        {
            return null;
        }

		// Write leaves the stream position at the end, so the Seek back to the start is needed or
		// the deserializer would find nothing to read.
		MemoryStream ms = new MemoryStream();
		ms.Write(procedureData,0,procedureData.Length);
		ms.Seek(0,SeekOrigin.Begin);
		data.PBFightProcedure proce = null;
		try
		{
			// The as cast gives null for any other type. With the rewrite enabled, the first
			// access to proce.camp1 then throws and ends in the catch below.
			proce = serializer.Deserialize(ms, null, typeof(data.PBFightProcedure)) as data.PBFightProcedure;

            if(changeLeftHeroToSelf)
            {
                uint curHeroRoleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId);

                // camp1[0] is taken as the left formation. An empty camp1 throws and leads to a
                // null return.
                data.PBFightFormation leftFormation = proce.camp1[0];
                leftFormation.master.id = curHeroRoleId;

                // 查找主将对应的武将模板id
                uint masterWarriorTemplateId = 0;
                uint curHeroWarriorTemplateId = HeroData.Instance.GetHeroWarrior().warrior.templateId;

                // Only the first fighter whose pos equals the formation's hero position is
                // rewritten. If none matches, masterWarriorTemplateId stays 0 and the lookup below
                // decides the outcome.
                for (int i = 0; i < leftFormation.fighters.Count; i++)
                {
                    if (leftFormation.fighters[i].pos == leftFormation.hero)
                    {
                        masterWarriorTemplateId = leftFormation.fighters[i].template_id;
                        leftFormation.fighters[i].template_id = curHeroWarriorTemplateId;
                        leftFormation.fighters[i].level = HeroData.Instance.HeroLevel;
                        leftFormation.fighters[i].nick = HeroData.Instance.HeroName;
                        leftFormation.fighters[i].icon = HeroData.Instance.HeroIcon;
                        leftFormation.fighters[i].vip_level = ConfigInstance.Instance().GetMyVIPLV();
                        break;
                    }
                }

                // Item, then warrior base, gives the old leader's primiSkillId needed to recognise
                // its skill uses in the rounds.
                ItemBase srcMasterItem = ConfigInstance.Instance().GetItem(masterWarriorTemplateId);
                if(null == srcMasterItem)
                {
                    return null;
                }

                WarriorBase srcMasterWarriorBase = ConfigInstance.Instance().GetWarriorById(srcMasterItem.SublistID);
                if(null == srcMasterWarriorBase)
                {
                    return null;
                }

                // 获取需要替换的主将武将模板信息
                ItemBase newMasterItem = ConfigInstance.Instance().GetItem(curHeroWarriorTemplateId);
                if(null == newMasterItem)
                {
                    return null;
                }

                WarriorBase newMasterWarriorBase = ConfigInstance.Instance().GetWarriorById(newMasterItem.SublistID);
                if(null == newMasterWarriorBase)
                {
                    return null;
                }


                // 替换回合中的技能
                for(int i=0;i<proce.sequences.Count;i++)
                {
                    data.PBFightSequence sequence = proce.sequences[i];
                    for(int j=0;j<sequence.rounds.Count;j++)
                    {
                        data.PBRound round = sequence.rounds[j];
                        for(int k=0;k<round.attacks.Count;k++)
                        {
                            data.PBAttackPrimitive primitive = round.attacks[k];
                            for(int l=0;l<primitive.attackers.Count;l++)
                            {
                                data.PBAttacker attacker = primitive.attackers[l];
                                // An attacker's skill is replaced only when it is camp 1, not a
                                // five-element attack, at the leader position, and using the old
                                // leader's primary skill.
                                if(1 == attacker.camp)
                                {
                                    if(0 == attacker.is_five_element)
                                    {
                                        if(leftFormation.hero == attacker.pos)
                                        {
                                            if(attacker.skill == srcMasterWarriorBase.primiSkillId)
                                            {
                                                attacker.skill = newMasterWarriorBase.primiSkillId;
                                            }

                                        }
                                    }
                                }
                            }

                            for(int l=0;l<primitive.defenders.Count;l++)
                            {
                                data.PBDefender defender = primitive.defenders[l];
                                // Defender entries in camp 2 are replaced on skill id alone,
                                // whatever their position.
                                if(2 == defender.camp)
                                {
                                    if(defender.skill == srcMasterWarriorBase.primiSkillId)
                                    {
                                        defender.skill = newMasterWarriorBase.primiSkillId;
                                    }
                                }
                            }
                        }                    
                    }
                }

            }

		}
		catch(Exception)
		{
			// Covers failed deserialization and any exception raised while rewriting, such as
			// empty lists. The partly edited procedure is discarded.
			Debug.LogError("Deserialize failed!");
			return null;
		}
        return proce;
    }
}
