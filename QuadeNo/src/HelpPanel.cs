/*
 * OnStart builds the topic buttons once from the help config, tags each with its list index, and
 * then shows the requested topic. StartForHelp may run before or after OnStart. Before, it only
 * stores the type for OnStart to read. After, it switches topic at once. ShowTopic marks the
 * chosen button and fills a pooled set of detail rows, hiding the extras.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The help topics: a button per topic of the help config and, beside them, the paragraphs of the
/// topic chosen. A panel's help button opens it on that panel's topic.
/// </summary>
public class HelpPanel : IPanelBase
{
    private SpriteLink spriteLink;
    /// <summary>
    /// Starts empty, so a null from the config leaves no topics and ShowTopic does nothing.
    /// </summary>
    private List<HelpTemplate> helpList = new List<HelpTemplate>();
    private List<GameObject> topicRows = new List<GameObject>();
    private List<GameObject> detailRows = new List<GameObject>();
    /// <summary>
    /// Read by OnStart; without a StartForHelp call it stays 0, showing a topic of type 0 if one
    /// exists, else the first.
    /// </summary>
    private uint startHelpType = 0;
    /// <summary>
    /// Set only at the end of OnStart, once the topic rows exist for ShowTopic to mark.
    /// </summary>
    private bool isStarted = false;

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    protected override void OnStart()
    {
        base.OnStart();
        HelpConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Help) as HelpConfig;
        List<HelpTemplate> all = config.GetAllHelpConfig();
        if (all != null)
        {
            helpList = all;
        }
        ScrollList btns = spriteLink.GetScroll("btns");
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu_BtnRes);
        for (int i = 0; i < helpList.Count; i++)
        {
            GameObject row = UIHelper.AddChild(btns.grid.gameObject, prefab);
            row.name = "topic " + i;
            topicRows.Add(row);
            SpriteLink link = row.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), helpList[i].title);
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("btn").gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickTopic";
            // The index into helpList, read back by OnClickTopic.
            msg.data = i;
        }
        btns.grid.Reposition();
        isStarted = true;
        // Example: startHelpType 7 with topic types [3, 7, 9] shows index 1.
        ShowTopic(GetTopicIndex(startHelpType));
    }

    /// <summary>
    /// Opens the help on the topic of this EHelpType; an unknown type shows the first topic.
    /// </summary>
    public void StartForHelp(uint helpType)
    {
        startHelpType = helpType;
        if (isStarted)
        {
            ShowTopic(GetTopicIndex(helpType));
        }
    }

    private int GetTopicIndex(uint helpType)
    {
        for (int i = 0; i < helpList.Count; i++)
        {
            if (helpList[i].type == helpType)
            {
                return i;
            }
        }
        // The fallback also covers an empty list; ShowTopic then rejects index 0 through its range
        // check.
        return 0;
    }

    private void ShowTopic(int index)
    {
        if (index < 0 || index >= helpList.Count)
        {
            return;
        }
        HelpTemplate topic = helpList[index];
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("title"), topic.title);
        for (int i = 0; i < topicRows.Count; i++)
        {
            // Only the chosen topic's select marker stays on.
            topicRows[i].GetComponent<SpriteLink>().GetTransform("select").gameObject.SetActive(i == index);
        }

        ScrollList details = spriteLink.GetScroll("details");
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu_DetailRes);
        for (int i = 0; i < topic.contentList.Count; i++)
        {
            // Detail rows are reused across topics; new ones are made only when this topic has
            // more paragraphs than any shown before.
            if (i >= detailRows.Count)
            {
                GameObject row = UIHelper.AddChild(details.grid.gameObject, prefab);
                row.name = "detail " + i;
                detailRows.Add(row);
            }
            detailRows[i].SetActive(true);
            SpriteLink link = detailRows[i].GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("title"), topic.contentList[i].title);
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("content"), topic.contentList[i].contentStr);
        }
        // Example: 6 detail rows exist and the topic has 4 paragraphs, so rows 4 and 5 are hidden.
        for (int i = topic.contentList.Count; i < detailRows.Count; i++)
        {
            detailRows[i].SetActive(false);
        }
        details.grid.Reposition();
    }

    private void OnClickTopic(GameObject go)
    {
        ShowTopic((int)go.GetComponent<UIButtonMessage>().data);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
