/*
 * SetInitInfo looks up the type's entry in the instruction config and fills a pooled list of
 * paragraph rows. Rows are created only when an entry has more paragraphs than any earlier call,
 * and leftovers are hidden, so the panel can be refilled in place. An unknown type logs an error
 * and leaves the panel unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The instruction page of a panel's instruction button: the title and the subtitled paragraphs
/// of its type in the instruction config.
/// </summary>
public class InstractionPanel : IPanelBase
{
    private SpriteLink spriteLink;
    /// <summary>
    /// Kept across SetInitInfo calls; entry i shows paragraph i.
    /// </summary>
    private List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    public void SetInitInfo(EInstractionType type)
    {
        InstractionConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Instraction) as InstractionConfig;
        InstractionBase info = config.GetInstractionInfoByType((uint)type);
        if (info == null)
        {
            Debug.LogError("Instraction not found: " + type);
            return;
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("title"), info.title);

        ScrollList list = spriteLink.GetScroll("list");
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_075Help_Res);
        for (int i = 0; i < info.contentList.Count; i++)
        {
            if (i >= rows.Count)
            {
                GameObject row = UIHelper.AddChild(list.grid.gameObject, prefab);
                row.name = "content " + i;
                rows.Add(row);
            }
            rows[i].SetActive(true);
            SpriteLink link = rows[i].GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("subTitle"), info.contentList[i].subTitle);
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("content"), info.contentList[i].content);
        }
        // Example: 5 rows exist and the entry has 2 paragraphs, so rows 2 to 4 are hidden.
        for (int i = info.contentList.Count; i < rows.Count; i++)
        {
            rows[i].SetActive(false);
        }
        list.grid.Reposition();
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
