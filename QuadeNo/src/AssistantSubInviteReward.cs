using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// The invitation tab of the assistant: one row per invite reward, met when enough invited players
/// have reached its level or recharge amount. A met reward not yet taken can be claimed. The single
/// live instance is exposed through Instance so the invite data can redraw it.
/// </summary>
public class AssistantSubInviteReward : IPanelBase
{
    private static AssistantSubInviteReward instance;
    public static AssistantSubInviteReward Instance
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    private ScrollList list;
    private List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        list = spriteLink.GetScroll("list");
    }

    protected override void OnStart()
    {
        base.OnStart();
        RefreshRewardList();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();
        RefreshRewardList();
    }

    public void RefreshRewardList()
    {
        InviteRewardConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_InviteReward) as InviteRewardConfig;
        List<InviteRewardBase> rewards = config.GetAllRewardList();
        rewards.Sort(delegate(InviteRewardBase a, InviteRewardBase b) { return a.id.CompareTo(b.id); });
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_04YaoQing_Res);
        for (int i = 0; i < rewards.Count; i++)
        {
            if (i >= rows.Count)
            {
                GameObject row = UIHelper.AddChild(list.grid.gameObject, prefab);
                row.name = "invite " + i;
                rows.Add(row);
            }
            rows[i].SetActive(true);
            SetRow(rows[i], rewards[i]);
        }
        for (int i = rewards.Count; i < rows.Count; i++)
        {
            rows[i].SetActive(false);
        }
        list.grid.Reposition();
    }

    /// <summary>
    /// The condition reads e.g. "3 invited players at level 20" from the language text of its
    /// EInviteProgressType with the level (or amount) and the count.
    /// </summary>
    private void SetRow(GameObject row, InviteRewardBase reward)
    {
        SpriteLink link = row.GetComponent<SpriteLink>();
        uint progress = HeroData.Instance.GetProgressByTypeAndKey(reward.type, reward.condition);
        bool hasGot = HeroData.Instance.hasGetInviteRewardIds.Contains(reward.id);

        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("desc"), ((EInviteProgressType)reward.type).ToString(), reward.num, reward.condition);
        link.GetSpriteText("progress").text = (progress > reward.num ? reward.num : progress) + "/" + reward.num;
        LootBase loot = ConfigInstance.Instance().GetLoot(reward.lootId);
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("reward"), loot == null ? string.Empty : loot.GetLootStr(" "));

        link.GetTransform("got").gameObject.SetActive(hasGot);
        UIButton getBtn = link.GetButton("get");
        getBtn.gameObject.SetActive(!hasGot);
        getBtn.isEnabled = progress >= reward.num;
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(getBtn.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGet";
        msg.data = reward;
    }

    /// <summary>
    /// The reply shows the reward; the row changes when the invite data comes again.
    /// </summary>
    private void OnClickGet(GameObject go)
    {
        InviteRewardBase reward = go.GetComponent<UIButtonMessage>().data as InviteRewardBase;
        if (reward == null)
        {
            return;
        }
        CGGetInviteRewardReq req = new CGGetInviteRewardReq();
        req.templ_id = reward.id;
        req.type = reward.type;
        GSNetManager.Instance.SendData(typeof(CGGetInviteRewardReq).FullName, req);
    }
}
