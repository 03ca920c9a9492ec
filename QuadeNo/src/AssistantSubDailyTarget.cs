/*
 * Lists the daily targets in a dynamic grid and sends the claim request for finished ones. OnStart
 * reads the target types from the daily target config and hands the grid a DailyTargetProvider
 * built on this panel. Refresh and RefreshSpec read the types again and fill the shown rows again.
 * Rows are fetched from PoolManager and released back to it. InitGO fills a row from its template
 * and the hero's progress for that target type; the get button carries the target type for the
 * claim, and the go button carries the panel id to open.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// The daily targets tab of the assistant: one row per target open at the hero's level, with its
/// progress. A finished target's reward can be claimed once; an unfinished one offers a way to its
/// panel. Rows come through DailyTargetProvider.
/// </summary>
public class AssistantSubDailyTarget : IPanelBase
{
    private SpriteLink spriteLink;
    private ScrollList list;
    private List<uint> targetTypes = new List<uint>();

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        list = spriteLink.GetScroll("list");
    }

    protected override void OnStart()
    {
        base.OnStart();
        // targetTypes is filled before the grid gets its provider, because GetContentCount reads
        // it.
        targetTypes = GetDailyTargetConfig().GetAllDailyTargetTypes();
        list.gridDyn.SetContentProvider(new DailyTargetProvider(this));
    }

    /// <summary>
    /// Called when the tab is shown again and after any target or level change.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        RefreshList();
    }

    public override void Refresh()
    {
        base.Refresh();
        RefreshList();
    }

    private void RefreshList()
    {
        // If Awake did not find the scroll list, there is nothing to redraw.
        if (list == null)
        {
            return;
        }
        targetTypes = GetDailyTargetConfig().GetAllDailyTargetTypes();
        list.gridDyn.ReInitAllShowedItems();
    }

    private DailyTargetConfig GetDailyTargetConfig()
    {
        return ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig;
    }

    #region grid content

    public int GetContentCount()
    {
        return targetTypes.Count;
    }

    public GameObject FetchGO(int index)
    {
        return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_02MeiRi_Res);
    }

    public void InitGO(int index)
    {
        GameObject go = list.gridDyn.GetGOByIndex(index);
        // Skips a missing row, and an index past the end of a list that may have shrunk since the
        // types were read again.
        if (go == null || index >= targetTypes.Count)
        {
            return;
        }
        DailyTargetTemplate template = GetDailyTargetConfig().GetDailyTargetTemplate(targetTypes[index]);
        if (template == null)
        {
            return;
        }
        PBDailyTargetUnit unit = HeroData.Instance.GetDailyTargetUnit((EDailyTargetType)template.type);
        // The shown progress is capped at the required times: 7 done of 5 shows 5/5. isDone still
        // holds, since 7 >= 5.
        uint doneTimes = unit.done_times > template.times ? template.times : unit.done_times;
        bool isDone = unit.done_times >= template.times;

        SpriteLink link = go.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("title"), template.title);
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("desc"), template.desc);
        link.GetSpriteText("progress").text = doneTimes + "/" + template.times;
        IconDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("icon"), template.atlasPath, template.spriteName);
        LootBase loot = ConfigInstance.Instance().GetLoot(template.lootID);
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("reward"), loot == null ? string.Empty : loot.GetLootStr(" "));

        // Claimed targets show their mark; finished ones the claim button; others the way there.
        link.GetTransform("rewarded").gameObject.SetActive(unit.rewarded);
        UIButton getBtn = link.GetButton("get");
        // The claim button shows only while the target is finished and not yet claimed.
        getBtn.gameObject.SetActive(isDone && !unit.rewarded);
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(getBtn.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGet";
        // The button carries the target type so OnClickGet can name it in the request.
        msg.data = template.type;

        UIButton goBtn = link.GetButton("go");
        // A target with openPanelId 0 has nowhere to go, so its button stays hidden even while
        // unfinished.
        goBtn.gameObject.SetActive(!isDone && template.openPanelId != 0);
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("goName"), template.btnName);
        msg = UIButtonMessage.AttachUIButtonMessageForGO(goBtn.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGo";
        msg.data = template.openPanelId;
    }

    public void ReleaseGO(GameObject go)
    {
        // Null rows are skipped; the others go back to the pool FetchGO took them from.
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    #endregion

    /// <summary>
    /// The reply shows the reward and marks the target claimed.
    /// </summary>
    private void OnClickGet(GameObject go)
    {
        CGDailyTargetRewardReq req = new CGDailyTargetRewardReq();
        // The type InitGO stored on the button names the target to claim.
        req.type = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendData("protocol.CGDailyTargetRewardReq", req);
    }

    private void OnClickGo(GameObject go)
    {
        // Opens the panel whose id InitGO stored on the button.
        OpenPanelManager.Instance.OpenPanelByID((uint)go.GetComponent<UIButtonMessage>().data);
    }
}
