/*
 * Holds the card template id and equipment type for an equipment slot. From config, it also
 * collects the object template ids of the karma entries of the card's warrior, which is found
 * through the card item's SublistID.
 */
using UnityEngine;
using System.Collections.Generic;
using data;


public class EquipAssembleData
{
    
    private uint mCardTemplateId;
    private uint mEquipType;
    public List<uint> karmaObjTemplateIds = new List<uint>();

    public EquipAssembleData(uint cardId, uint equipType) 
    {
        mCardTemplateId = cardId; 
        mEquipType = equipType;
        ItemBase card = ConfigInstance.Instance().GetItem(cardId);
        // A missing card or warrior leaves karmaObjTemplateIds empty, while the two ids above are
        // still kept.
        if (null == card)
            return;

        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(card.SublistID);
        if (null == warrior)
            return;

        for (int i = 0; i < warrior.karmaIdList.Count; i++)
        {
            KarmaBase karma = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(warrior.karmaIdList[i]);
            // Karma ids not found in the karma config are skipped.
            if (null == karma)
                continue;

            karmaObjTemplateIds.Add(karma.objId);
        }
        
    }

    /// <summary>
    /// 所属武将的卡牌模板Id
    /// </summary>
    public uint warriorTemplateId
    {
        get { return mCardTemplateId;  }
    }

    /// <summary>
    /// 装备类型
    /// </summary>
    public uint equipType
    {
        get { return mEquipType; }
    }
}
