/*
 * Shows the arena-score exchange list, with a row per configured exchange entry giving its reward,
 * remaining count and cost, plus the player's current score. Awake copies the config entries and
 * asks the server for current counts. The grid gets its content provider only when
 * OnRecvExchangeList handles the reply, so rows appear after it arrives. FetchGO builds the fixed
 * parts of a row and InitGO the count and button state, which RefreshSpec and OnRecvExchangeResult
 * redraw. currentIndex links an exchange click to the later result reply.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;
using data;

public class LunJianRewardPanel : IPanelBase {

    private static LunJianRewardPanel instance;
    public static LunJianRewardPanel Instance
    {
        get
        {
            return instance;
        }
    }

    private ScrollList rewardList;
    private SpriteLink spriteLink;

    private uint nextRefreshTimeStamp = 0 ;

    private List<SwordExchangeBase> exchangeList = new List<SwordExchangeBase>() ;

    /// <summary>
    /// Row of the last exchange click; OnRecvExchangeResult adds one use to that entry.
    /// </summary>
    private int currentIndex = 0 ;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        rewardList = spriteLink.GetScroll("reward");

        Dictionary<uint, SwordExchangeBase> allSword = ConfigInstance.Instance().GetAllExchangeList();

        foreach (SwordExchangeBase tSword in allSword.Values) {
            exchangeList.Add(tSword) ;
        }

        // The reply lands in OnRecvExchangeList, which fills the counts and attaches the grid
        // provider.
        GSNetManager.Instance.SendCGSwordExchangeInfosReq();
    }

    protected override void OnStart()
    {
        UIButtonMessage tButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        tButtonMessage.target = gameObject;
        tButtonMessage.functionName = "OnClickClose";

        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh();

        // Reads the arena score from the role's int vars; the label is skipped while spriteLink is
        // unset.
        uint tScore = (uint)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SwordArenaIntegral);
        if (spriteLink != null) {
            spriteLink.GetSpriteText("score").text = tScore.ToString() ;
        }
    }

    public override void RefreshSpec()  {
        base.RefreshSpec();
        if (rewardList != null) {
            rewardList.gridDyn.ReInitAllShowedItems() ;
        }
    }

    #region 滚动列表接口
    public int GetContentCount()
    {
        return exchangeList.Count;
    }

    public GameObject FetchGO(int index)
    {
        if (index >= exchangeList.Count) {
            Debug.LogError("Index out of count!");
            return null;
        }

        SwordExchangeBase tExchangeBase = exchangeList[index];
        if (tExchangeBase == null) {
            Debug.LogError("The sword exchange is null. ID:" + index);
            return null;
        }

        PBLootReward tLootReward = ConfigInstance.Instance().GetRewardFromLoot(tExchangeBase.lootId);
        // The cast to object makes this a plain reference check that bypasses any overloaded == on
        // the type.
        if ((object)tLootReward == null) {
            Debug.LogError("The lootReward is null. LootID:" + tExchangeBase.lootId);
            return null;
        }

        int tNum = 0;
        uint tItemID = 0;

        // The first non-empty category in this fixed order supplies the icon item. tNum counts
        // that category's entries, except for template_awards, where it is the first award's num.
        // Example: 3 equips and 2 skills show the first equip with "3". If all lists are empty,
        // tItemID and tNum stay 0.
        if (tLootReward.equips.Count > 0) { /*装备和酒杯*/
            tItemID = tLootReward.equips[0].template_id;
            tNum =  tLootReward.equips.Count ;
        }
        else if (tLootReward.form_book.Count > 0) {
            tItemID = tLootReward.form_book[0].template_id ;
            tNum =  tLootReward.form_book.Count ;
        }
        else if (tLootReward.org_air.Count > 0) {
            tItemID = tLootReward.org_air[0].template_id;
            tNum =  tLootReward.org_air.Count ;
        }
        else if (tLootReward.skill.Count > 0){ //功法
            tItemID = tLootReward.skill[0].template_id ;
            tNum =  tLootReward.skill.Count ;
        }
        else if (tLootReward.warrior_cards.Count > 0) {
            tItemID = tLootReward.warrior_cards[0].base_warrior.template_id;
            tNum =  tLootReward.warrior_cards.Count ;
        }
        else if (tLootReward.words.Count > 0) {
            tItemID = tLootReward.words[0].template_id;
            tNum =  tLootReward.words.Count ;
        }
        else if (tLootReward.template_awards.Count > 0){
            tItemID = tLootReward.template_awards[0].template_id;
            tNum =  (int)tLootReward.template_awards[0].num ;
        }
        
        ItemBase tItemBase = ConfigInstance.Instance().GetItem(tItemID);
        if (tItemBase == null) {
            Debug.LogError("Item not found in lootReward!");
            return null;
        }
        GameObject tGO = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_015Sword_Reward_Res);

        SpriteLink tSpriteLink = tGO.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(tSpriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)tItemBase.Quality] + tItemBase.m_ItemName);

        // A zero count shows an empty label instead of "0".
        if (tNum > 0) {
            tSpriteLink.GetSpriteText("num").text = "" + tNum; 
        }
        else {
            tSpriteLink.GetSpriteText("num").text = "";
        }
        LanguageManager.Instance.SetSpriteText(tSpriteLink.GetSpriteText("desc"), tExchangeBase.desc);
        LanguageManager.Instance.SetSpriteTextWithStringId(tSpriteLink.GetSpriteText("score"), "static.sword.score", tExchangeBase.exchangeScore);

        UISprite tIcon = tSpriteLink.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(tIcon, tItemBase.m_AtlasPath, tItemBase.m_SpriteName);

        UISprite tQuality = tSpriteLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(tQuality, tItemBase.Quality);

        UISprite tBG = tSpriteLink.GetPackedSprite("bg");
        UIHelper.SetQualityBGByQuality(tBG, tItemBase.Quality);

        // Item type 31 shows the "sign" mark with the "acupoint.hun" text; any other type hides
        // it.
        if (tItemBase.ItemType == 31) {
            tSpriteLink.GetTransform("sign").gameObject.SetActive(true) ;
            LanguageManager.Instance.SetSpriteTextWithStringId(tSpriteLink.GetTransform("sign").FindChild("Label").GetComponent<UILabel>(), "acupoint.hun", null);
        }
        else {
            tSpriteLink.GetTransform("sign").gameObject.SetActive(false) ;
        }

        //查看
        UIButtonMessage tAbsorbBtClick = UIButtonMessage.AttachUIButtonMessageForGO(tSpriteLink.GetButton("check").gameObject);
        tAbsorbBtClick.functionName = "OnClickCheck";
        tAbsorbBtClick.target = gameObject;
        // Check passes the item id, while exchange below passes the row index so the click maps
        // back to exchangeList.
        tAbsorbBtClick.data = tItemBase.ItemID ;

        //兑换
        tAbsorbBtClick = UIButtonMessage.AttachUIButtonMessageForGO(tSpriteLink.GetButton("exchange").gameObject);
        tAbsorbBtClick.functionName = "OnClickExchange" ;
        tAbsorbBtClick.target = gameObject;
        tAbsorbBtClick.data = index ;
        return tGO;
    }

    /// <summary>
    /// Holds only the row parts that change after an exchange, so redraws touch counts and button
    /// state without rebuilding the row.
    /// </summary>
    public void InitGO(int index)
    {
        GameObject tGO = rewardList.gridDyn.GetGOByIndex(index);
        SpriteLink tSpriteLink = tGO.GetComponent<SpriteLink>();

        SwordExchangeBase tExchangeBase = exchangeList[index];
        if (tExchangeBase == null) {
            Debug.LogError("The sword exchange is null. ID:" + index);
            return;
        }
        
        uint tCurrentNum = tExchangeBase.nowExchangeNum;
        string tNumStr = string.Empty;
        // Clamped so the remaining count never underflows: with exchangeNum 5, 7 used shows "0/5"
        // and 2 used shows "3/5".
        if (tExchangeBase.nowExchangeNum >= tExchangeBase.exchangeNum) {
            tCurrentNum = tExchangeBase.exchangeNum;
        }

        // The button is disabled when no exchanges remain or the score is below exchangeScore.
        if (tExchangeBase.nowExchangeNum >= tExchangeBase.exchangeNum || (uint)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SwordArenaIntegral) < tExchangeBase.exchangeScore) {
            tSpriteLink.GetButton("exchange").isEnabled = false ;
        }
        else {
            tSpriteLink.GetButton("exchange").isEnabled = true;
        }

        tNumStr = (tExchangeBase.exchangeNum - tCurrentNum).ToString() + "/" + tExchangeBase.exchangeNum.ToString();
        // Types other than 1 and 2 leave the count label untouched.
        if (tExchangeBase.exchangeType == 1) { //每天
            LanguageManager.Instance.SetSpriteTextWithStringId(tSpriteLink.GetSpriteText("exchangeNum"), "static.sword.num01",tNumStr);
        }
        else if (tExchangeBase.exchangeType == 2) { //全服
            LanguageManager.Instance.SetSpriteTextWithStringId(tSpriteLink.GetSpriteText("exchangeNum"), "static.sword.num02", tNumStr);
        }
    }

    public void ReleaseObj(GameObject go)
    {
        if (go != null) {
            PoolManager.Instance().ReleaseObj(go);
        }
    }
    #endregion

    //收到服务器消息，更新兑换列表
    public void OnRecvExchangeList(protocol.GCSwordExchangeInfosAck data)
    {
        // Each pair's first is matched against an entry id and its second becomes nowExchangeNum;
        // ids with no entry are ignored.
        for (int i = 0; i < data.exchange_ids.Count; i++) {
            for (int j = 0; j < exchangeList.Count; j++) {
                if (exchangeList[j].id == data.exchange_ids[i].first) {
                    exchangeList[j].nowExchangeNum = data.exchange_ids[i].second;
                }
            }
        }


        // The provider is attached only here, after the counts are in, then the layout and scroll
        // position are reset.
        rewardList.gridDyn.SetContentProvider(new LunJianRewardProvider(this));
        rewardList.gridDyn.Reposition(true);
        rewardList.panel.ResetPosition();
    }

    //剑魂兑换
    public void OnRecvExchangeResult()
    {
        if ((object)exchangeList != null) {
            // Assumes one reply per click: the entry chosen by the latest OnClickExchange gains
            // one use before the shown rows are redrawn.
            exchangeList[currentIndex].nowExchangeNum += 1;
        }
        if (rewardList != null) {
            rewardList.gridDyn.ReInitAllShowedItems() ;
        }
    }

    #region 按钮回调
    void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    void OnClickCheck(GameObject go)
    {
        UIButtonMessage button = go.GetComponent<UIButtonMessage>();
        uint data = (uint)button.data;
        GameSceneController.Instance.ShowItem(data);
    }

    void OnClickExchange(GameObject go)
    {
        UIButtonMessage button = go.GetComponent<UIButtonMessage>();
        currentIndex = (int)button.data;

        // The request is sent only when the network manager converts to true; currentIndex is set
        // even when nothing is sent.
        if ((bool)GSNetManager.Instance) {
            GSNetManager.Instance.SendCGSwordExchangeReq(exchangeList[currentIndex].id);
        }
    }
    #endregion
}
