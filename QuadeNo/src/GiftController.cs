/*
 * SetInitInfo goes from the gift's item row, through the box table by the item's SublistID, to a
 * loot row. It then fills a pooled list of rows: the loot's parameter awards first, then its
 * items. GetRow grows the pool on demand and reactivates reused rows, so a second call on the same
 * panel redraws in place, and rows past the new count are hidden. The use button sends a use
 * request for one of giftItemId and closes the dialog, so SetGiftInfo must have run first.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// Preview of what a gift item holds: the sure items and values of its box's loot, one row each.
/// Opened from the bag it can also use the gift; opened from a shop it only shows.
/// </summary>
public class GiftController : MonoBehaviour
{
    private SpriteLink spriteLink;
    private uint giftItemId;
    /// <summary>
    /// Row objects kept across calls; entry i is the i-th shown row, and rows are only hidden here,
    /// never destroyed.
    /// </summary>
    private List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickUse";
    }

    /// <summary>
    /// itemId is the gift item's template id; canUse shows the use button (the bag's own gift).
    /// </summary>
    public void SetGiftInfo(uint itemId, bool canUse)
    {
        giftItemId = itemId;
        // Set before the lookups so the button state holds even when the method returns early
        // below.
        spriteLink.GetButton("use").gameObject.SetActive(canUse);

        ItemBase item = ConfigInstance.Instance().GetItem(itemId);
        // For an unknown item nothing further is drawn, so the name and rows stay as an earlier
        // call left them.
        if (item == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
        BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
        // A missing box or loot also stops here, leaving the list untouched.
        LootBase loot = box == null ? null : ConfigInstance.Instance().GetLoot(box.lootId);
        if (loot == null)
        {
            return;
        }

        ScrollList list = spriteLink.GetScroll("list");
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan_Res);
        // Counts shown rows across both loops, so item rows follow the award rows and the hiding
        // loop knows where to start.
        int rowCount = 0;
        foreach (KeyValuePair<uint, uint> pair in loot.allPrograms)
        {
            if (pair.Value == 0)
            {
                continue;
            }
            SpriteLink link = GetRow(list, prefab, rowCount++);
            UIHelper.InitRewardParamSprite(link.GetPackedSprite("icon"), (EParamAwardType)pair.Key);
            // Award rows have no item quality, so they get the fixed quality frame 1.
            UIHelper.SetQualitySpriteByQuality(link.GetPackedSprite("quality"), 1);
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("name"), ((EParamAwardType)pair.Key).ToString());
            link.GetSpriteText("num").text = string.Empty + pair.Value;
        }
        foreach (KeyValuePair<uint, uint> pair in loot.allItems)
        {
            ItemBase giftItem = ConfigInstance.Instance().GetItem(pair.Key);
            // Items missing from the item table are skipped just like zero counts.
            if (giftItem == null || pair.Value == 0)
            {
                continue;
            }
            SpriteLink link = GetRow(list, prefab, rowCount++);
            IconDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("icon"), giftItem.m_AtlasPath, giftItem.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(link.GetPackedSprite("quality"), giftItem.Quality);
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)giftItem.Quality] + giftItem.m_ItemName);
            link.GetSpriteText("num").text = string.Empty + pair.Value;
        }
        // Example: a previous gift filled 5 rows and this one fills 3, so rows 3 and 4 are hidden.
        for (int i = rowCount; i < rows.Count; i++)
        {
            rows[i].SetActive(false);
        }
        list.grid.Reposition();
    }

    private SpriteLink GetRow(ScrollList list, GameObject prefab, int index)
    {
        // Callers count index up from 0 one step at a time, so it is never past rows.Count and a
        // new row is always appended at the end.
        if (index >= rows.Count)
        {
            GameObject row = UIHelper.AddChild(list.grid.gameObject, prefab);
            row.name = "reward " + index;
            rows.Add(row);
        }
        rows[index].SetActive(true);
        return rows[index].GetComponent<SpriteLink>();
    }

    private void OnClickUse()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        GSNetManager.Instance.SendCGUseItemReq(giftItemId, 1);
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
