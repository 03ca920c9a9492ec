/*
 * Runs a login card raffle: a row of reward slots, each hidden under a cover until picked. OnStart
 * works out the number of free picks from the successive login days and requests the raffle state.
 * The info ack keeps the reward list in mData, shows the slots already picked and makes the rest
 * clickable. A click sends a loot request for that slot, and its ack reveals the slot with the
 * next reward from mData in pick order and plays an animation. When the animation's hide callback
 * fires and the daily pick count has reached the free total, the close button appears and every
 * unpicked slot is turned over.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using protocol;
using data;

public class LoginRafflePanel : IPanelBase
{
    private static LoginRafflePanel instance;
    public static LoginRafflePanel Instance
    {
        get
        {
            return instance;
        }
    }


    private SpriteLink spriteLink;
    /// <summary>
    /// Slot indices already picked, in pick order; its count is also the index of the next unused
    /// entry of mData.reward.
    /// </summary>
    private List<uint> hasSelectedPos = new List<uint>();
    /// <summary>
    /// Free picks for today as derived in OnStart; stays 0 when no entry of the constant array
    /// matches.
    /// </summary>
    private int freeTimesTotal = 0;
    private GCLoginRaffleInfoAck mData = null;

    private void Awake()
    {
        instance = this;
        spriteLink = GetComponent<SpriteLink>();
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
        // The close button stays hidden until RefreshCloseBtnAndAllSlot finds the free picks used
        // up.
        msg.gameObject.SetActive(false);

        Transform[] rewardParents = spriteLink.GetTransformArr("rewards");
        for (int i = 0; i < rewardParents.Length; i++)
        {
            // Sign badges start hidden; InitOneSlot shows them only for certain item types.
            rewardParents[i].FindChild("Child/Sign").gameObject.SetActive(false);
        }
    }

    protected override void OnStart()
    {
        base.OnStart();
        int english_add = (int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SuccessiveDays);
        ArrayList timesArr = ConfigInstance.Instance().SCGetConstantArrayById(1801);
        // Walks constant array 1801 from the end and takes the last entry whose index is at most
        // english_add - 1. With entries [1, 2, 3] and english_add 2, it takes index 1, so
        // freeTimesTotal is 2. With english_add 5 it takes index 2, and with english_add 0 nothing
        // matches and the total stays 0.
        for (int i = timesArr.Count - 1; i >= 0; i--)
        {
            if ((english_add - 1) >= i)
            {
                freeTimesTotal = int.Parse(timesArr[i].ToString());
                break;
            }
        }

        Transform[] timesParent = spriteLink.GetTransformArr("times");
        for (int i = 0; i < timesParent.Length; i++)
        {
            // Marks only the times entry at freeTimesTotal - 1; with freeTimesTotal 0, none is
            // marked.
            timesParent[i].FindChild("make").gameObject.SetActive(i == (freeTimesTotal - 1));
        }

        SendCGLoginRaffleInfoReq();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        instance = null;
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();
    }

    #region SendData
    private void SendCGLoginRaffleInfoReq()
    {
        CGLoginRaffleInfoReq req = new CGLoginRaffleInfoReq();
        GSNetManager.Instance.SendData("protocol.CGLoginRaffleInfoReq", req, false);
    }

    private void SendCGGetLoginRaffleLootReq(uint pos)
    {
        CGGetLoginRaffleLootReq req = new CGGetLoginRaffleLootReq();
        req.pos = pos;
        GSNetManager.Instance.SendData("protocol.CGGetLoginRaffleLootReq", req, false);
    }
    #endregion

    #region RecvData
    /// <summary>
    /// data.pos and data.reward are read in parallel, so the i-th picked slot shows the i-th
    /// reward. Slots not in data.pos get a click handler carrying their own index.
    /// </summary>
    public void OnRecvGCLoginRaffleInfoAck(GCLoginRaffleInfoAck data)
    {
        Transform[] rewardParents = spriteLink.GetTransformArr("rewards");
        mData = data;

        hasSelectedPos.AddRange(data.pos);
        for (int i = 0; i < data.pos.Count; i++)
        {
            InitOneSlot(data.reward[i], (int)data.pos[i], true);
        }

        for (int i = 0; i < rewardParents.Length; i++)
        {
            if (!data.pos.Contains((uint)i))
            {
                Transform selectedPos = rewardParents[i];
                UIButtonMessage selectedPosMsg = UIButtonMessage.AttachUIButtonMessageForGO(selectedPos.gameObject);
                selectedPosMsg.target = gameObject;
                selectedPosMsg.functionName = "OnClickOneCard";
                selectedPosMsg.data = (uint)i;
            }
        }
    }

    /// <summary>
    /// Fills slot idx with one reward. The shown item is the first entry of the first non-empty
    /// list in the order equips, form_book, org_air, skill, template_awards, warrior_cards, words,
    /// always with count 1. Only if all of these are empty does param_awards[0] decide; a reward
    /// with neither logs and leaves the slot as it was.
    /// </summary>
    private void InitOneSlot(PBLootReward reward, int idx, bool hasSelected)
    {
        Transform[] rewardParents = spriteLink.GetTransformArr("rewards");

        uint templateId = 0;
        uint num = 0;
        if (reward.equips.Count > 0)
        {
            templateId = reward.equips[0].template_id;
            num = 1;
        }
        else if (reward.form_book.Count > 0)
        {
            templateId = reward.form_book[0].template_id;
            num = 1;
        }
        else if (reward.org_air.Count > 0)
        {
            templateId = reward.org_air[0].template_id;
            num = 1;
        }
        else if (reward.skill.Count > 0)
        {
            templateId = reward.skill[0].template_id;
            num = 1;
        }
        else if (reward.template_awards.Count > 0)
        {
            templateId = reward.template_awards[0].template_id;
            num = 1;
        }
        else if (reward.warrior_cards.Count > 0)
        {
            templateId = reward.warrior_cards[0].base_warrior.template_id;
            num = 1;
        }
        else if (reward.words.Count > 0)
        {
            templateId = reward.words[0].template_id;
            num = 1;
        }

        // Checked after the reward is read, so an out-of-range index only logs.
        if (idx >= rewardParents.Length)
        {
            Debug.LogError("Error Pos: " + idx);
            return;
        }

        Transform slot = rewardParents[idx];
        if (templateId != 0)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(templateId);
            // These item types show the Sign badge with one text and ACUPOINT shows it with
            // another; other types leave the badge as it was.
            if (item.ItemType == (uint)ItemTypeBase.EItemType.FORM_BOOK || item.ItemType == (uint)ItemTypeBase.EItemType.FORM || item.ItemType == (uint)ItemTypeBase.EItemType.ORGANISM || item.ItemType == (uint)ItemTypeBase.EItemType.SKILL_BOOK || item.ItemType == (uint)ItemTypeBase.EItemType.WARRIOR)
            {
                slot.FindChild("Child/Sign").gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(slot.FindChild("Child/Sign/Label").GetComponent<UILabel>(), "static.lack");
            }
            else if (item.ItemType == (uint)ItemTypeBase.EItemType.ACUPOINT)
            {
                slot.FindChild("Child/Sign").gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(slot.FindChild("Child/Sign/Label").GetComponent<UILabel>(), "acupoint.hun");
            }
            UIHelper.SetQualitySpriteByQuality(slot.FindChild("Child/04").GetComponent<UISprite>(), item.Quality);
            IconDynAtlasManager.Instance.SetSprite(slot.FindChild("Child/Icon").GetComponent<UISprite>(), item.m_AtlasPath, item.m_SpriteName);
            // The name is wrapped in its quality's color code and closed with the NGUI [-] tag.
            LanguageManager.Instance.SetSpriteText(slot.FindChild("Child/Name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
            if (num >= 1)
            {
                slot.FindChild("Child/Num").GetComponent<UILabel>().text = string.Empty + num;
            }
        }
        else if (reward.param_awards.Count > 0)
        {
            UIHelper.SetQualitySpriteByQuality(slot.FindChild("Child/04").GetComponent<UISprite>(), (uint)EItemQuality.IQ_WHITE);
            UIHelper.InitRewardParamSprite(slot.FindChild("Child/Icon").GetComponent<UISprite>(), (EParamAwardType)(int)reward.param_awards[0].param_award_type);
            LanguageManager.Instance.SetSpriteText(slot.FindChild("Child/Name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)EItemQuality.IQ_WHITE] + LanguageManager.Instance.GetTextById(((EParamAwardType)(int)reward.param_awards[0].param_award_type).ToString()) + "[-]");
            slot.FindChild("Child/Num").GetComponent<UILabel>().text = string.Empty + reward.param_awards[0].value;
        }
        else
        {
            Debug.LogError("Empty Reward!");
            return;
        }

        // A picked slot hides its cover (Child/05) and shows its name; an unpicked one does the
        // reverse and also gets a click handler.
        slot.FindChild("Child/05").gameObject.SetActive(!hasSelected);
        slot.FindChild("Child/Name").gameObject.SetActive(hasSelected);

        if (!hasSelected)
        {
            UIButtonMessage selectedPosMsg = UIButtonMessage.AttachUIButtonMessageForGO(slot.gameObject);
            selectedPosMsg.target = gameObject;
            selectedPosMsg.functionName = "OnClickOneCard";
            selectedPosMsg.data = (uint)idx;
        }
    }

    /// <summary>
    /// A repeated ack for a slot already picked is dropped.
    /// </summary>
    public void OnRecvGCGetLoginRaffleLootAck(GCGetLoginRaffleLootAck data)
    {
        uint idx = data.pos;
        if (hasSelectedPos.Contains(idx))
            return;

        // The index is recorded before the range check, so it counts toward the next reward index
        // even if no such slot exists.
        hasSelectedPos.Add(idx);
        Transform[] rewardParents = spriteLink.GetTransformArr("rewards");
        if (idx >= rewardParents.Length)
        {
            return;
        }

        Transform slot = rewardParents[idx];
        // Uses the reward at the pick count minus one: after two picks from the info ack, a third
        // pick shows mData.reward[2].
        InitOneSlot(mData.reward[hasSelectedPos.Count - 1], (int)idx, true);
        // Removing the click handler keeps the slot from being picked again.
        UIButtonMessage um = slot.GetComponent<UIButtonMessage>();
        if (um != null)
        {
            GameObject.Destroy(um);
        }

        GameObject anim = UIHelper.AddChild(slot.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_027ChouJiang_Ani));
        HideDestroyGameObject script = anim.GetComponent<HideDestroyGameObject>();
        // When the animation hides, RefreshCloseBtnAndAllSlot checks whether the free picks are
        // used up.
        script.SetHideDelegate(RefreshCloseBtnAndAllSlot);
        slot.FindChild("Child/05").gameObject.SetActive(false);
        slot.FindChild("Child/Name").gameObject.SetActive(true);
        slot.FindChild("Child/01").GetComponent<UISprite>().color = new Color(174f / 255f, 61f / 255f, 0);
    }

    private void RefreshCloseBtnAndAllSlot()
    {
        int loginTimesDaily = (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransfer(ERoleDailyVars.RV_DAILY_LoginRaffleNums).m_Val;
        // Acts only once the daily raffle count has reached freeTimesTotal; before that, nothing
        // changes.
        if (freeTimesTotal <= loginTimesDaily)
        {
            spriteLink.GetButton("closeBtn").gameObject.SetActive(true);

            // Unpicked slots take the rewards that follow the picked ones, in slot order. With
            // slots 0, 4 and 5 picked, slot 1 gets reward[3], slot 2 gets reward[4] and slot 3
            // gets reward[5].
            int nosltIdx = hasSelectedPos.Count;
            Transform[] rewardParents = spriteLink.GetTransformArr("rewards");
            for (int i = 0; i < rewardParents.Length && i < mData.reward.Count; i++)
            {
                if (hasSelectedPos.Contains((uint)i))
                {
                    continue;
                }

                InitOneSlot(mData.reward[nosltIdx], i, true);
                Transform cover = rewardParents[i].FindChild("Child/05");
                // Adds a half-second tween turning the cover 90 degrees about Y, with HideCover as
                // its finish callback.
                TweenRotation tr = cover.gameObject.AddComponent<TweenRotation>();
                tr.from = Vector3.zero;
                tr.to = new Vector3(0, 90, 0);
                tr.duration = 0.5f;
                tr.callWhenFinished = "HideCover";
                tr.eventReceiver = gameObject;
                rewardParents[i].FindChild("Child/cover").gameObject.SetActive(true);
                // Revealed slots lose their click handler so they send no further loot requests.
                UIButtonMessage um = rewardParents[i].GetComponent<UIButtonMessage>();
                if (um != null)
                {
                    GameObject.Destroy(um);
                }
                nosltIdx++;
            }
        }
    }

    /// <summary>
    /// Finish callback of the cover tween; disables the tweened object.
    /// </summary>
    private void HideCover(UITweener tween)
    {
        tween.gameObject.SetActive(false);
    }
    #endregion

    private void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, (int)GameSceneController.GAMESCENE_UILAYER.OTHERPANEL);
    }

    /// <summary>
    /// Only sends the request; the slot changes when OnRecvGCGetLoginRaffleLootAck arrives.
    /// </summary>
    private void OnClickOneCard(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();
        uint pos = (uint)msg.data;
        SendCGGetLoginRaffleLootReq(pos);
    }
}
