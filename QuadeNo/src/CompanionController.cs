/*
 * Lists companion cards offered by other players in a dynamic scroll grid, marks cards that would
 * complete a compose skill, and starts the borrow flow. Init copies the cards and builds
 * lackCardTemplateIds. It then gives the grid a CompanionContentProvider, whose four callbacks
 * forward to FetchObj, GetContentCount, InitObj and ReleaseObj. Each row's invite button sends a
 * borrow request and records the chosen row. OnRecvInviteSuccess later reads that row to open the
 * formation dialog, so it depends on OnClickInvite having run first. The static Instance is set in
 * Awake and cleared when the panel is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Adapter that lets the scroll grid pull rows from a CompanionController; it holds nothing but the
/// controller reference.
/// </summary>
public class CompanionContentProvider : IUIGridDynContentProvider {
    
    CompanionController _content;

    public CompanionContentProvider(CompanionController content) {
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
        _content.InitObj(index);
    }

    /// <summary>
    /// The index is dropped because the controller only needs the object to hand it back to the
    /// pool.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go);
    }
}

public class CompanionController : IPanelBase {
    public static CompanionController Instance
    {
        get
        {
            return instance;
        }
    }
    private static CompanionController instance;

    private SpriteLink spriteLink;
    private ScrollList scroll;
    /// <summary>
    /// Sets the static Instance and caches the SpriteLink and the "list" scroll, which Init and
    /// every row callback rely on.
    /// </summary>
    private void Awake() {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("list");
    }

    /// <summary>
    /// Cards in grid order, so row idx is mCards[idx]. Each Init call appends, so cards from an
    /// earlier call stay in the list.
    /// </summary>
    private List<data.PBRelyOnCard> mCards = new List<data.PBRelyOnCard>();
    
    /// <summary>
    /// Compose-skill members that are the only one missing from the current formation; InitObj
    /// shows the "heji" mark on rows whose item id is in this list.
    /// </summary>
    private List<uint> lackCardTemplateIds = new List<uint>();

    public void Init(List<data.PBRelyOnCard> cards) {
        mCards.AddRange(cards);

        // Distinct, non-zero compose skill ids reached from the offered cards' template ids, kept
        // in first-seen order.
        List<uint> warriorComposeSkillIds = new List<uint>();
        for (int i = 0; i < mCards.Count; i++) {
            uint warriorComposeSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(mCards[i].card.template_id);
            if (warriorComposeSkillId != 0 && !warriorComposeSkillIds.Contains(warriorComposeSkillId)) {
                warriorComposeSkillIds.Add(warriorComposeSkillId);
            }
        }

        List<uint> fightIds = new List<uint>(HeroData.Instance.GetFormation().fightWarriors.Values);
        for (int i = 0; i < warriorComposeSkillIds.Count; i++) {
            ComposeSkillBase composeSkillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(warriorComposeSkillIds[i]);
            uint missWarriorId = 0;
            // isAllLack stays true only while at most one member is missing; a second missing
            // member clears it and stops the scan. Example: a skill needs A, B and C. If A and B
            // are fighting, C is recorded. If only A is fighting, B is noted, then C clears the
            // flag and nothing is recorded. If all three are fighting, missWarriorId stays 0 and
            // nothing is recorded.
            bool isAllLack = true;
            for (int j = 0; j < composeSkillBase.warriors.Count; j++) {
                if (!fightIds.Contains(composeSkillBase.warriors[j])) {
                    if (missWarriorId != 0) {
                        isAllLack = false;
                        break;
                    }
                    else {
                        missWarriorId = composeSkillBase.warriors[j];
                    }
                }
            }

            if (isAllLack && missWarriorId != 0) {
                lackCardTemplateIds.Add(missWarriorId);
            }
        }

        // Attached only after both lists are built, so every row the grid asks for sees the final
        // card list and lack set.
        scroll.gridDyn.SetContentProvider(new CompanionContentProvider(this));

        //1.2新手引导
        if (HelpManager.Instance() != null){
            HelpModuleTriggerCondition tCondition = new HelpModuleTriggerCondition();
            tCondition.condType = HelpModuleTriggerConditionType.Cond_FirstOpenUI;
            tCondition.condValue = EUIPanelTypeForHelp.XiangZhu;
            HelpManager.Instance().OnModuleTrigger(tCondition);
        }
    }

    private void ShowPage(int page) {
        // The page argument is ignored; the text comes from the grid's zero-based nowPage, so
        // nowPage 0 with totalPage 3 shows "1/3".
        spriteLink.GetSpriteText("page").text = (scroll.gridDyn.nowPage + 1) + "/" + scroll.gridDyn.totalPage;
    }

    protected override void OnStart()
    {
        base.OnStart();
        
        UIButtonMessage tButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        tButtonMessage.target = gameObject;
        tButtonMessage.functionName = "OnClickClose";

        tButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        tButtonMessage.target = gameObject;
        tButtonMessage.functionName = "OnClickJump";

        // Keeps the page label in step with scrolling; the direct call below fills it once when
        // the panel opens.
        scroll.panel.onPageChanged += ShowPage;

        ShowPage(0);
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clears the static reference so that code reading Instance gets null once the panel is
        // gone.
        instance = null;
    }



    #region 滚动列表的接口
    /// <summary>
    /// Only takes a pooled row prefab; InitObj fills the row later and finds it again through
    /// gridDyn.GetGOByIndex. Returns null past the end of mCards.
    /// </summary>
    public GameObject FetchObj(int idx) {
        if (idx >= mCards.Count) {
            return null;
        }
        
        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu_Res);

        return go;
    }

    public int GetContentCount() {
        return mCards.Count;
    }

    public void InitObj(int idx) {
        if (idx >= mCards.Count) {
            return;
        }

        data.PBRelyOnCard tRelyOnCard = mCards[idx];

        // If the card's item or warrior config entry is missing, the row is left unfilled.
        ItemBase itemBase = ConfigInstance.Instance().GetItem(tRelyOnCard.card.template_id);
        if (itemBase == null) {
            return;
        }

        WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);
        if (warriorBase == null) {
            return;
        }

        GameObject go = scroll.gridDyn.GetGOByIndex(idx);
        SpriteLink goSL = go.GetComponent<SpriteLink>();
        goSL.GetSpriteText("maxLevel").gameObject.SetActive(false);

        if (lackCardTemplateIds.Contains(itemBase.ItemID)) {
            goSL.GetTransform("heji").gameObject.SetActive(true);
        }
        else {
            goSL.GetTransform("heji").gameObject.SetActive(false);
        }

        UILabel tmpLabel = null;

        tmpLabel = goSL.GetSpriteText("roleName");

        LanguageManager.Instance.SetSpriteText(tmpLabel, tRelyOnCard.master_nick);

        tmpLabel = goSL.GetSpriteText("level");
        uint tStar = 0;
        // prop_id 1 feeds the level label and prop_id 5 is kept as the star value used below;
        // other properties are ignored.
        for (int i = 0; i < tRelyOnCard.card.int_props.Count; i++) {
            if (tRelyOnCard.card.int_props[i].prop_id == 1) {
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "lvAppend", tRelyOnCard.card.int_props[i].value);
            }
            else if (tRelyOnCard.card.int_props[i].prop_id == 5) {
                tStar = tRelyOnCard.card.int_props[i].value;
            }
        }
          

        tmpLabel = goSL.GetSpriteText("name");
        LanguageManager.Instance.SetSpriteText(tmpLabel, Consts.ItemQualityColorStr[(data.EItemQuality)itemBase.Quality] + itemBase.m_ItemName);

        tmpLabel = goSL.GetSpriteText("price");
        tmpLabel.text = "" + tRelyOnCard.social_price;

        UIButton tmpBtn = goSL.GetButton("check");
        /*query*/
        UIButtonMessage bm = UIButtonMessage.AttachUIButtonMessageForGO(tmpBtn.gameObject);
        bm.functionName = "OnClickCheck";
        // The check button carries the card itself; the invite button below carries the card's id
        // plus the row index, so OnClickInvite can recover both.
        bm.data = tRelyOnCard.card;
        bm.target = gameObject;


        tmpBtn = goSL.GetButton("btn");
        bm = UIButtonMessage.AttachUIButtonMessageForGO(tmpBtn.gameObject);
        bm.target = gameObject;
        bm.functionName = "OnClickInvite";
        bm.data = new object[] { tRelyOnCard.id, idx };

        /*fighter*/
        UISprite bg = goSL.GetPackedSprite("warrior");
        IconDynAtlasManager.Instance.SetSprite(bg, itemBase.m_AtlasPath, itemBase.m_SpriteName);

        UISprite quality = goSL.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(quality, itemBase.Quality);

        UISprite qualityBG = goSL.GetPackedSprite("qualityBG");
        UIHelper.SetQualityBGByQuality(qualityBG, itemBase.Quality);

        UISprite jiayi = goSL.GetPackedSprite("jiayi");
        UIHelper.SetJiaYiBingDingByQuality(jiayi, itemBase.Quality);

        Transform fighterTrans = goSL.GetTransform("fighter");
        UISprite fighter = (fighterTrans.FindChild("Fighter")).GetComponent<UISprite>();
        // Shows the friend icon when HasRespect is true for the card's master_id, and the stranger
        // icon otherwise.
        if (HeroData.Instance.HasRespect(tRelyOnCard.master_id)) {
            fighter.spriteName = Consts.RelationIcon_Friend;
        }
        else {
            fighter.spriteName = Consts.RelationIcon_Stranger;
        }
      
        /*star*/
        Transform[] starBG = goSL.GetTransformArr("starBG");

        uint maxStar = warriorBase.maxStar;
        for (int i = 0; i < starBG.Length; i++) {
            // Each background slot covers two star values: with maxStar 5, slots 0, 1 and 2 show
            // since 0, 2 and 4 are below 5.
            if (i * 2 < maxStar) {
                starBG[i].gameObject.SetActive(true);
            }
            else {
                starBG[i].gameObject.SetActive(false);
            }
        }

        Transform[] star = goSL.GetTransformArr("star");

        uint nowStar = 0;
        // The filled icon count is half the value from GetLastStarByStar, plus one when tStar is
        // odd; a returned 5 with odd tStar gives 5 / 2 + 1 = 3 icons. The parity test is on tStar,
        // not on the returned value.
        if (tStar % 2 == 0) {
            nowStar = LuaCalcValue.GetLastStarByStar(tStar) / 2;
        }
        else {
            nowStar = LuaCalcValue.GetLastStarByStar(tStar) / 2 + 1;
        }
        for (int i = 0; i < star.Length; i++) {
            if (i + 1 > nowStar) {
                star[i].gameObject.SetActive(false);
            }
            else {
                star[i].gameObject.SetActive(true);
                UISprite tStarSprite = star[i].gameObject.GetComponent<UISprite>();
                if (tStar % 2 == 0) {
                    tStarSprite.spriteName = Consts.Star;
                }
                else {
                    // Reached only when i + 1 <= nowStar, so nowStar is at least 1 here and
                    // nowStar - 1 cannot wrap. With odd tStar only the last shown icon is a half
                    // star.
                    if (i == nowStar - 1) {
                        tStarSprite.spriteName = Consts.HalfStar;
                    }
                    else {
                        tStarSprite.spriteName = Consts.Star;
                    }
                }
            }
        }
    }

    public void ReleaseObj(GameObject go) {
        // Skips the release when no PoolManager instance exists.
        if (PoolManager.Instance() != null) {
            PoolManager.Instance().ReleaseObj(go);
        }
    }


    private void OnClickClose() {
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    /// <summary>
    /// Closes the panel first, then sends the same fight request as the formation panel's challenge
    /// button, but with false as the second argument.
    /// </summary>
    private void OnClickJump() {
        OnClickClose();
        FightController.Instance.SendFightReq(null, false);
    }

    private void OnClickCheck(GameObject go) {
        UIButtonMessage bm = go.GetComponent<UIButtonMessage>();
        data.PBCardWarriorBase cardData = (data.PBCardWarriorBase)bm.data;



        // Copies only the template id and int properties of the offered card into a new
        // PBBaseWarrior, so a Warrior can be built for the view opened in Check mode.
        data.PBBaseWarrior tmpBaseWarrior = new data.PBBaseWarrior();
        tmpBaseWarrior.template_id = cardData.template_id;
        for (int i = 0; i < cardData.int_props.Count; i++) {
            tmpBaseWarrior.int_props.Add(cardData.int_props[i]);
        }

        Warrior tmpWarrior = Warrior.CreateWarriorFromPBWarrior(tmpBaseWarrior,false);
        WrapWarrior wrapWarrior = new WrapWarrior(null);
        wrapWarrior.warrior = tmpWarrior;

        GameSceneController.Instance.InitWarriorSecondaryUI(wrapWarrior, ENModalType.Check);
    }
    /// <summary>
    /// Set by OnClickInvite and read by OnRecvInviteSuccess, so a server reply is matched to the
    /// most recently clicked row.
    /// </summary>
    private int lastSelectedIdx;
    public data.PBRelyOnCard lastSelectedRoc;
    private void OnClickInvite(GameObject go) {

        object[] tmpDatas = go.GetComponent<UIButtonMessage>().data as object[];
        uint tmpId = (uint)tmpDatas[0];
        lastSelectedIdx = (int)tmpDatas[1];
        lastSelectedRoc = mCards[lastSelectedIdx];

        protocol.CGSetRelyOnCardReq tmpReq = new protocol.CGSetRelyOnCardReq();
        tmpReq.id = tmpId;
        GSNetManager.Instance.SendData("protocol.CGSetRelyOnCardReq", tmpReq);
    }

    /// <summary>
    /// Instantiates the formation prefab, shows it as a modal dialog, then calls Init with the
    /// chosen card and the position from the reply. This Init call comes before the dialog's Start,
    /// which draws the slots from the card and position that Init stores.
    /// </summary>
    public void OnRecvInviteSuccess(uint orgialPos) {

        GameObject go = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu_BuZhen)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
        go.GetComponent<CompanionFormationController>().Init(mCards[lastSelectedIdx].card,orgialPos);
    }
    #endregion
}
