/*
 * Runs a pick-one-card reward reveal over the slots in the "items" transform array. Init stores
 * the rewards, makes each slot clickable with its own index, sets the texts for either a rob or a
 * sword raffle, and leaves the close and refight buttons disabled. The first click shows the last
 * reward in the picked slot and starts its tweens. When the position tween finishes, ShowAllReward
 * fills the other slots from the front of the list and enables the buttons. hasSelected makes
 * every click after the first do nothing.
 */
using System.Collections.Generic;
using data;
using UnityEngine;

public class RobRaffle : MonoBehaviour
{
    private SpriteLink spriteLink;
    /// <summary>
    /// Rewards in the order received; the last entry goes to the picked slot, and the rest fill the
    /// other slots.
    /// </summary>
    private List<PBLootReward> raffleRewards = new List<PBLootReward>();
    private Transform[] itemsTrans;
    /// <summary>
    /// Set by the first click; later clicks, including those during the tweens, are ignored.
    /// </summary>
    private bool hasSelected = false;
    private void Awake()
    { 
        spriteLink = GetComponent<SpriteLink>();
        itemsTrans = spriteLink.GetTransformArr("items");
    }
    public void Init(List<PBLootReward> rewards, RaffleType type)
    {
        // Init does nothing until Awake has cached spriteLink and itemsTrans.
        if (spriteLink == null)
            return;

        // AddRange appends, so each extra Init call adds to the rewards already held and changes
        // which entry is last.
        raffleRewards.AddRange(rewards);
        for (int i = 0; i < itemsTrans.Length; i++)
        {
            UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(itemsTrans[i].gameObject);
            btnMsg.target = base.gameObject;
            btnMsg.functionName = "OnClickOneItem";
            // The slot index is the button's data; OnClickOneItem reads it back to know which slot
            // was picked.
            btnMsg.data = i;
        }

        switch (type)
        {
            case RaffleType.RT_Rob:
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("title"), "static.rob.robfaild", null);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), "satic.rob.desc", null);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btn01"), "static.bag.close", null);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btn02"), "static.rob.refight", null);
                UIButton btn = spriteLink.GetButton("closeBtn");
                UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject); 
                btnMsg.target = base.gameObject;
                btnMsg.functionName = "OnClickClose";
                // Both buttons stay disabled until ShowAllReward runs, so the dialog cannot be
                // closed or refought mid-reveal.
                btn.isEnabled = false;
                btn = spriteLink.GetButton("refight");
                btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
                btnMsg.target = base.gameObject;
                btnMsg.functionName = "OnClickReFight";
                btn.isEnabled = false;
                break;
            case RaffleType.RT_Sword:
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("title"), "static.sword.raffle.title", null);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), "static.sword.raffle.desc", null);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btn01"), "static.bag.close", null);
                UIButton clsBtn = spriteLink.GetButton("closeBtn");
                // A sword raffle hides the refight button, so the close button is moved to x = 0
                // while keeping its y and z.
                clsBtn.transform.localPosition = new Vector3(0f, clsBtn.transform.localPosition.y, clsBtn.transform.localPosition.z); 
                UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(clsBtn.gameObject); 
                msg.target = base.gameObject;
                msg.functionName = "OnClickClose";
                clsBtn.isEnabled = false; 
                spriteLink.GetButton("refight").gameObject.SetActive(false);
                break; 
        }
    }
    private void OnClickOneItem(GameObject go)
    {
        if (hasSelected)
            return;
        int idx = (int)go.GetComponent<UIButtonMessage>().data;
        // The picked slot shows the last reward, whichever slot is clicked.
        InitOneItem(raffleRewards[raffleRewards.Count - 1], idx);
        Transform targetTrans = itemsTrans[idx].FindChild("Sprite");

        itemsTrans[idx].FindChild("cover").gameObject.SetActive(false); 

        UITweener tween = targetTrans.GetComponent<TweenPosition>();
        // When the position tween ends, it calls ShowAllReward on this object and carries the slot
        // index in its data. The scale and alpha tweens run alongside it without callbacks.
        tween.callWhenFinished = "ShowAllReward";
        tween.eventReceiver = gameObject;
        tween.enabled = true;
        tween.data = idx;
        targetTrans.GetComponent<TweenScale>().enabled = true;
        targetTrans.GetComponent<TweenAlpha>().enabled = true;
        hasSelected = true;
    }
    /// <summary>
    /// Fills every slot except the picked one with rewards taken in order from index 0 and hides
    /// their Sprite children. For example, with 3 slots, rewards A, B, C and slot 1 picked, slot 1
    /// already shows C, slot 0 gets A and slot 2 gets B. The list needs at least one entry per slot
    /// for the indexing to stay in range.
    /// </summary>
    private void ShowAllReward(UITweener tween)
    {
        int idx = (int)tween.data;
        int lastRewardIdx = 0;
        for (int i = 0; i < itemsTrans.Length; i++)
        {
            if (i != idx)
            {
                itemsTrans[i].FindChild("Sprite").gameObject.SetActive(false);
                InitOneItem(raffleRewards[lastRewardIdx++], i);
            } else {
                // The picked slot is marked by tinting its BG05 background.
                itemsTrans[i].FindChild("BG05").GetComponent<UISprite>().color = new Color32(174, 61, 0, 255);
            }
        }

        UIButton btn = spriteLink.GetButton("refight");
        btn.isEnabled = true;
        btn = spriteLink.GetButton("closeBtn");
        btn.isEnabled = true;
    }
    /// <summary>
    /// Shows one reward in a slot, using only the first entry of the first non-empty category in
    /// this order: equips, skill, form_book, org_air, template_awards, warrior_cards, words,
    /// param_awards. Only template_awards carries a count; every other category counts as one.
    /// </summary>
    private void InitOneItem(PBLootReward reward, int idx)
    {
        if (reward == null)
            return;
        Transform tran = itemsTrans[idx];

        uint rewardTemplateId = 0;
        uint rewardNum = 0;
        if (reward.equips.Count > 0)
        {
            rewardTemplateId = reward.equips[0].template_id;
            rewardNum = 1;
        }
        else if (reward.skill.Count > 0)
        {
            rewardTemplateId = reward.skill[0].template_id;
            rewardNum = 1;
        }
        else if (reward.form_book.Count > 0)
        {
            rewardTemplateId = reward.form_book[0].template_id;
            rewardNum = 1;
        }
        else if (reward.org_air.Count > 0)
        {
            rewardTemplateId = reward.org_air[0].template_id;
            rewardNum = 1;
        }
        else if (reward.template_awards.Count > 0)
        {
            rewardTemplateId = reward.template_awards[0].template_id;
            rewardNum = reward.template_awards[0].num;
        }
        else if (reward.warrior_cards.Count > 0)
        {
            rewardTemplateId = reward.warrior_cards[0].base_warrior.template_id;
            rewardNum = 1;
        }
        else if (reward.words.Count > 0)
        {
            rewardTemplateId = reward.words[0].template_id;
            rewardNum = 1;
        }
        else if (reward.param_awards.Count > 0)
        {
            // Param awards have no item template: the icon comes from UIHelper, the name's string
            // id is the award type's enum name, and the method returns early.
            UIHelper.InitRewardParamSprite(tran.FindChild("Icon").GetComponent<UISprite>(), (EParamAwardType)reward.param_awards[0].param_award_type);
            LanguageManager.Instance.SetSpriteTextWithStringId(tran.FindChild("name").GetComponent<UILabel>(), ((EParamAwardType)reward.param_awards[0].param_award_type).ToString(), null);
            // A value of 1 or less leaves the num label unchanged.
            if (reward.param_awards[0].value > 1)
                tran.FindChild("num").GetComponent<UILabel>().text = "" + reward.param_awards[0].value;
            Debug.Log("Index:" + idx + ", Reward: " + reward.param_awards[0].param_award_type);
            return;
        }
        // If every category is empty, the lookup uses template id 0; a null template leaves the
        // slot unchanged.
        ItemBase template = ConfigInstance.Instance().GetItem(rewardTemplateId);
        if (template == null)
            return; 
        IconDynAtlasManager.Instance.SetSprite(tran.FindChild("Icon").GetComponent<UISprite>(), template.m_AtlasPath, template.m_SpriteName); 
        UIHelper.SetQualitySpriteByQuality(tran.FindChild("quality").GetComponent<UISprite>(), template.Quality);
       
        LanguageManager.Instance.SetSpriteText(tran.FindChild("name").GetComponent<UILabel>(), template.m_ItemName);
        // A count of 1 leaves the num label unchanged.
        if (rewardNum > 1)
            tran.FindChild("num").GetComponent<UILabel>().text = "" + rewardNum;

        Transform tagTran = tran.FindChild("Sign");
        UILabel tagLabel = tagTran.FindChild("Label").GetComponent<UILabel>();
        // The Sign tag is shown with one of two texts for the listed item categories and is hidden
        // for all others.
        switch ((ItemCommonCategory)template.ItemType)
        {
            case ItemCommonCategory.ER_IF_BaoShi:
                tagTran.gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(tagLabel, "acupoint.hun", null);
                break;
            case ItemCommonCategory.ER_IF_ZhiXue:
            case ItemCommonCategory.ER_IF_JiJu:
            case ItemCommonCategory.ER_IF_SanCai:
            case ItemCommonCategory.ER_IF_SkillBooks:
            case ItemCommonCategory.ER_IF_PillBurst:
                tagTran.gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(tagLabel, "static.notfull", null);
                break;
            default:
                tagTran.gameObject.SetActive(false);
                break;
        }
    }
    void Start( )
    {

    }
    private void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
    private void OnClickReFight()
    {
        // The dialog is closed before the refight delegate is called.
        OnClickClose();
        FightController.Instance.CallRefightDel();
    }
    void Update( )
    {
	}
}
