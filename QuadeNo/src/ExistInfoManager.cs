using System.Collections.Generic;

/// <summary>
/// Remembers the item templates the player has got this session without having had any before,
/// so the main menu can badge the bag and the warriors.
/// </summary>
public class ExistInfoManager
{
    private static ExistInfoManager instance;
    public static ExistInfoManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ExistInfoManager();
            }
            return instance;
        }
    }

    private HashSet<uint> newTemplates = new HashSet<uint>();

    /// <summary>
    /// Called as a template item comes in, before it is added to the bag: the template counts as
    /// new when the bag has none of it yet.
    /// </summary>
    public void CheckTemplate(uint templateId)
    {
        if (HeroData.Instance.GetItem(templateId) == 0)
        {
            newTemplates.Add(templateId);
        }
    }

    public bool HasNewTemplate()
    {
        return newTemplates.Count > 0;
    }

    /// <summary>
    /// Whether one of the new templates is a warrior's soul (a card fragment).
    /// </summary>
    public bool hasNewWarriorSoul()
    {
        foreach (uint templateId in newTemplates)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(templateId);
            if (item != null && item.ItemType == (uint)EGoodsType.EGoodsType_Soul)
            {
                return true;
            }
        }
        return false;
    }
}
