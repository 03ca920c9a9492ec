/*
 * Holds the card template id and position for a skill slot. The constructor also builds, from
 * config, the karma object template ids of the card's warrior and the list of recommended skill
 * type codes for that warrior's growthTrait. Each code is a string made from a skill_Subtype
 * value; for the Physics subtype it is followed by a skill_Tag digit. The lookups and the switch
 * run once, and both lists are public and read afterwards.
 */
using UnityEngine;
using data;
using System.Collections.Generic;

public class SkillAssembleData
{
    /// <summary>
    /// Card item template id; the warrior is reached through this card's SublistID.
    /// </summary>
    private uint mCardTemplateId;
    private uint mPos;
    /// <summary>
    /// Object template ids from the warrior's karma entries, in karmaIdList order, skipping karma
    /// ids missing from config.
    /// </summary>
    public List<uint> karmaObjTemplateIds = new List<uint>();
    /// <summary>
    /// Codes in the order each case adds them; the list stays empty when the card or warrior is
    /// missing or the trait is unknown.
    /// </summary>
    public List<string> recommendSkillType = new List<string>(); 

    // The codes are the keys SkillItem builds: the skill mold, followed by the citta value type for citta skills.
    private enum skill_Subtype { Subtype_Physics = (int)ESkillMold.ESM_Citta, Subtype_Cure = (int)ESkillMold.ESM_Out, Subtype_Spirit = (int)ESkillMold.ESM_QingGong, Subtype_Magic = (int)ESkillMold.ESM_Inner }
    /// <summary>
    /// Each tag is appended as its decimal value, so Tag_0 to Tag_7 each add one digit; the values
    /// 2, 4 and 6 are not used.
    /// </summary>
    private enum skill_Tag { Tag_0 = 0, Tag_1 = 1, Tag_3 = 3, Tag_5 = 5, Tag_7 = 7 }

    /// <summary>
    /// Both ids are stored before any lookup, so they are set even when the config lookups fail.
    /// </summary>
    public SkillAssembleData(uint cardId, uint pos)
    {
        mCardTemplateId = cardId;
        mPos = pos;

        ItemBase card = ConfigInstance.Instance().GetItem(cardId);
        if (null == card)
            return;

        // The card item's SublistID is the warrior id. Without a warrior, the constructor stops
        // before the switch and logs nothing.
        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(card.SublistID);
        if (null == warrior)
            return;

        // The karma config is fetched again for each entry of the warrior's karmaIdList.
        for (int i = 0; i < warrior.karmaIdList.Count; i++)
        {
            KarmaBase karma = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(warrior.karmaIdList[i]);
            if (null == karma)
                continue;

            karmaObjTemplateIds.Add(karma.objId);
        }

        // Traits fall into groups by their first Physics tag. Tag 3 traits (2, 11, 10, 12) all add
        // Cure, tag 7 traits (3, 13, 14) all add Spirit, and tag 5 traits (1, 8, 6, 7, 9) all add
        // Magic; traits 4, 15 and 5 add only Physics codes.
        switch (warrior.growthTrait)
        {
            // Trait 4 gives a single code: Physics with tag 1.
            case 4:
                {
                    // Starting from string.Empty makes each + a string concatenation, so a subtype
                    // value of 2 with Tag_1 would give "21" rather than the sum 3.
                    string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_1;
                    recommendSkillType.Add(tcom);
                    break;
                }
            // Two codes: Physics with tag 1, then Physics with tag 0.
            case 15:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_1;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_0;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics with tag 3, then the bare Cure code.
            case 2:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_3;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        // Non-Physics subtypes are added without a tag digit, so the code is just
                        // the subtype's decimal value.
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Cure;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 3, Physics 1, then Cure.
            case 11:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_3;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_1;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Cure;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // The only trait with both Cure and Spirit: Physics 3, Physics 7, Cure, then Spirit.
            case 10:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_3;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_7;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Cure;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Spirit;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 3, Physics 0, then Cure.
            case 12:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_3;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_0;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Cure;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 7, then Spirit.
            case 3:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_7;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Spirit;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 7, Physics 1, then Spirit.
            case 13:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_7;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_1;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Spirit;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 7, Physics 0, then Spirit.
            case 14:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_7;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_0;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Spirit;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // A single code: Physics with tag 0.
            case 5:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_0;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 5, then Magic.
            case 1:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_5;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Magic;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 5, Physics 1, then Magic.
            case 8:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_5;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_1;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Magic;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 5, Physics 3, Magic, then Cure; Magic comes before Cure here.
            case 6:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_5;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_3;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Magic;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Cure;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 5, Physics 7, Magic, then Spirit.
            case 7:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_5;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_7;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Magic;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Spirit;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Physics 5, Physics 0, then Magic.
            case 9:
                {
                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_5;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Physics + (int)skill_Tag.Tag_0;
                        recommendSkillType.Add(tcom);
                    }

                    {
                        string tcom = string.Empty + (int)skill_Subtype.Subtype_Magic;
                        recommendSkillType.Add(tcom);
                    }
                    break;
                }
            // Any other trait, including 0, logs an error and leaves recommendSkillType empty.
            default:
                {
                    Debug.LogError("unknown grown trait type:" + warrior.growthTrait);
                    break;
                }
        }
    }

    /// <summary>
    /// Returns the card template id given to the constructor, not the warrior id taken from
    /// SublistID.
    /// </summary>
    public uint warriorTemplateId
    {
        get { return mCardTemplateId; }
    }

    /// <summary>
    /// The position passed to the constructor, stored unchanged.
    /// </summary>
    public uint pos
    {
        get { return mPos; }
    }

}
