/*
 * Shows the player's gift mails in a scrolling list and claims them one at a time.
 * MailContentProvider forwards the dynamic grid's fetch, count, init and release calls to
 * MailController. MailController takes the sorted mail ids in Awake and hands out one pooled row
 * prefab per index. InitGameObject fills a row with the mail's name, a summary of its rewards and
 * a claim button carrying the mail id. Claiming sends a request, and OnRecvGiftReward shows the
 * rewards, deletes the mail and rebuilds the list, closing the panel when mailIds is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class MailContentProvider : IUIGridDynContentProvider
{
    private MailController _content = null;


    public MailContentProvider(MailController content)
    {
        _content = content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchObj(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGameObject(index);
    }

    /// <summary>
    /// The index is not used; only the object goes back to the pool.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go);
    }
}

public class MailController : MonoBehaviour
{
    private static MailController instance;
    public static MailController Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private ScrollList scroll;
    /// <summary>
    /// Ids taken from HeroData in Awake; row idx shows mailIds[idx].
    /// </summary>
    private List<uint> mailIds;

    private void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("mails");
        mailIds = HeroData.Instance.GetSortedMailGiftIds();
    }

    private void Start()
    {
        UIButtonMessage msg1 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        msg1.target = gameObject;
        msg1.functionName = "OnClickClose";

        UIButtonMessage msg2 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg2.target = gameObject;
        msg2.functionName = "OnClickClose";

        // Set in Start, after Awake has filled mailIds, which the provider's count reads.
        scroll.gridDyn.SetContentProvider(new MailContentProvider(this));
        scroll.panel.ResetPosition();
    }

    private void OnDestroy()
    {
        instance = null;
    }

    public int GetContentCount()
    {
        return mailIds.Count;
    }

    /// <summary>
    /// Every row uses the same prefab, so idx is not needed; contents are written later in
    /// InitGameObject.
    /// </summary>
    public GameObject FetchObj(int idx)
    {
        return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_037Mail_Res);
    }

    public void InitGameObject(int idx)
    {
        // Returns without change if the grid holds no object at idx or the mail is no longer found
        // in HeroData.
        GameObject go = scroll.gridDyn.GetGOByIndex(idx);
        if (go == null)
        {
            return;
        }

        data.PBMailGift giftInfo = HeroData.Instance.GetMailById(mailIds[idx]);
        if (giftInfo == null)
        {
            return;
        }

        SpriteLink gsl = go.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(gsl.GetSpriteText("explain"), giftInfo.name);
        string rewardStr = string.Empty;
        // Sums rewards by template id: each entry of the first six lists counts as 1, while
        // template_awards add their num. So two equips with id 7 plus a template award of id 7
        // with num 5 give 7.
        Dictionary<uint, uint> rewardDict = new Dictionary<uint, uint>();
        for (int j = 0; j < giftInfo.reward.equips.Count; j++)
        {
            uint id = giftInfo.reward.equips[j].template_id;
            if (!rewardDict.ContainsKey(id))
            {
                rewardDict[id] = 1;
            }
            else
            {
                rewardDict[id]++;
            }
        }
        for (int j = 0; j < giftInfo.reward.form_book.Count; j++)
        {
            uint id = giftInfo.reward.form_book[j].template_id;
            if (!rewardDict.ContainsKey(id))
            {
                rewardDict[id] = 1;
            }
            else
            {
                rewardDict[id]++;
            }
        }
        for (int j = 0; j < giftInfo.reward.org_air.Count; j++)
        {
            uint id = giftInfo.reward.org_air[j].template_id;
            if (!rewardDict.ContainsKey(id))
            {
                rewardDict[id] = 1;
            }
            else
            {
                rewardDict[id]++;
            }
        }
        for (int j = 0; j < giftInfo.reward.skill.Count; j++)
        {
            uint id = giftInfo.reward.skill[j].template_id;
            if (!rewardDict.ContainsKey(id))
            {
                rewardDict[id] = 1;
            }
            else
            {
                rewardDict[id]++;
            }
        }
        for (int j = 0; j < giftInfo.reward.warrior_cards.Count; j++)
        {
            uint id = giftInfo.reward.warrior_cards[j].base_warrior.template_id;
            if (!rewardDict.ContainsKey(id))
            {
                rewardDict[id] = 1;
            }
            else
            {
                rewardDict[id]++;
            }
        }
        for (int j = 0; j < giftInfo.reward.words.Count; j++)
        {
            uint id = giftInfo.reward.words[j].template_id;
            if (!rewardDict.ContainsKey(id))
            {
                rewardDict[id] = 1;
            }
            else
            {
                rewardDict[id]++;
            }
        }
        for (int j = 0; j < giftInfo.reward.template_awards.Count; j++)
        {
            uint id = giftInfo.reward.template_awards[j].template_id;
            if (!rewardDict.ContainsKey(id))
            {
                rewardDict[id] = 0;
            }
            rewardDict[id] += giftInfo.reward.template_awards[j].num;
        }
        // Ids with a zero total or with no item in config are left out; the rest are joined with
        // the static.douhao text, each as name, static.chenghao text, count.
        foreach (uint id in rewardDict.Keys)
        {
            uint count = rewardDict[id];
            if (count == 0)
            {
                continue;
            }
            ItemBase item = ConfigInstance.Instance().GetItem(id);
            if (item == null)
            {
                continue;
            }
            if (rewardStr != string.Empty) 
            {
                rewardStr += LanguageManager.Instance.GetTextById("static.douhao");
            }
            rewardStr += item.m_ItemName + LanguageManager.Instance.GetTextById("static.chenghao") + count;
        }
        for (int j = 0; j < giftInfo.reward.param_awards.Count; j++)
        {
            // Param awards of type PAT_TotalRecharge are never listed; the others are written as
            // their name, "+" and their value.
            if (giftInfo.reward.param_awards[j].param_award_type == (uint)data.EParamAwardType.PAT_TotalRecharge)
            {
                continue;
            }

            if (rewardStr != string.Empty) 
            {
                rewardStr += LanguageManager.Instance.GetTextById("static.douhao");
            }
            rewardStr += LanguageManager.Instance.GetTextById(((data.EParamAwardType)(int)giftInfo.reward.param_awards[j].param_award_type).ToString()) + "+" + giftInfo.reward.param_awards[j].value;
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(gsl.GetSpriteText("reward"), "static.reward", rewardStr);
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(gsl.GetButton("getBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGetGift";
        // The mail id stored here is read back by OnClickGetGift.
        msg.data = mailIds[idx];
    }

    public void ReleaseObj(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, (int)GameSceneController.GAMESCENE_UILAYER.OTHERPANEL);
    }

    /// <summary>
    /// Handles the reply to a claim: shows the rewards, removes the mail from HeroData, closes the
    /// panel once mailIds is empty, and resets the grid so its rows are rebuilt from mailIds.
    /// </summary>
    public void OnRecvGiftReward(uint giftId, data.PBLootReward reward)
    {
        GameSceneController.Instance.ShowRewards(reward, string.Empty, false);
        HeroData.Instance.DelMail(giftId);
        if (mailIds.Count == 0)
        {
            OnClickClose();
        }
        scroll.gridDyn.ResetContentProvider();
        scroll.gridDyn.Reposition(true);
        scroll.panel.ResetPosition();
    }

    private void OnClickGetGift(GameObject go)
    {
        uint giftMailId = (uint)go.GetComponent<UIButtonMessage>().data;
        // The claimed rewards come back later through OnRecvGiftReward.
        GSNetManager.Instance.SendCGGetMailGiftReq(giftMailId);
    }
}
