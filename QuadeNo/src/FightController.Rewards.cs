/*
 * Runs the sequence after a fight ends: the win or lose evaluation animation, the star rating, the
 * loot reward boxes that fly to the "fight" sprite, an optional map-completion award popup, and
 * finally the end panel. Most steps hand control to the next through Unity Invoke or NGUI tween
 * callbacks named by string, so a renamed method silently breaks the chain. The steps share
 * partial-class state: valuateWinGO and starIdx for the stars, the index-aligned lists templateGOs
 * and rewardAnimGO for the boxes, the destroyAnimGOIdx countdown, and the handGO,
 * hasShowAfterFlyAnim and nowMapComplatedGO guards. InitCompanionGO separately builds a
 * companion-win modal whose buttons route to the click handlers at the top.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class FightController : MonoBehaviour
{
    #region fight control procedure

    #region show start fight anim
    /// <summary>
    /// Closes the GS_UI_MODULE_2 modal that InitCompanionGO opened. It then passes any pending loot
    /// reward to the scene controller's new-item check. The companion dialog's close button and
    /// sure button both use this handler, and the other dialog handlers call it first.
    /// </summary>
    private void OnClickCloseModel()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
        if(m_lootReward != null)
        {
            GameSceneController.Instance.CheckLootRewardContantNewItem(m_lootReward);
        }
    }
    /// <summary>
    /// Closes the companion dialog first, then opens the assistant panel on the main anchor with
    /// StartPanelIndex 1. It is wired to the cancel button only when the player has enough prestige
    /// for the gift.
    /// </summary>
    private void OnClickGoToExchange()
    {
        OnClickCloseModel();

        GameObject assistantPanel = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou);
        AssistantPanel panel = assistantPanel.GetComponent<AssistantPanel>();
        panel.StartPanelIndex = 1;
    }

    /// <summary>
    /// The button's data holds the master id that InitCompanionGO stored. It is unboxed to uint
    /// here, so it must stay a uint when it is set.
    /// </summary>
    private void OnClickRespect(GameObject go)
    {
        OnClickCloseModel();
        uint _role_id = (uint)(go.GetComponent<UIButtonMessage>().data);
        GSNetManager.Instance.SendRespectReq(_role_id);
    }

    /// <summary>
    /// Modal callback: the LEFT button opens the adventure panel and jumps to the last advice. Any
    /// button closes the dialog on the layer that raised it.
    /// </summary>
    private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorlayer , ENModalButtonIndex idx)
    {
        if (idx == ENModalButtonIndex.LEFT)
        {
            GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu);
            AdventurePanel panel = go.GetComponent<AdventurePanel>();
            panel.FindLastAdvice();
        }
        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }

    /// <summary>
    /// Modal callback: the LEFT button asks for a refight through CallRefightDel. Either button
    /// then closes the dialog.
    /// </summary>
    private void OnClickModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        if (idx == ENModalButtonIndex.LEFT)
        {
            CallRefightDel();
        }
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    //show end anim
    private void ShowEvaluateAnim()
    {
        // The first fight skips evaluation and rewards entirely and closes straight away.
        if (_fightType == FightType.FirstFight)
        {
            OnClose();
            return;
        }

        // The bottom UI is hidden by setting its scale to zero rather than deactivating it.
        // ShowRewardAnim later reads its BoxCollider through this same transform.
        spriteLink.GetTransform("bottomUI").localScale = Vector3.zero;
        SoundManager.Instance().TurnOffMusic();

        if (isWin)
        {
            // A win on a common dungeon with no stars from earlier fights, outside review mode,
            // counts as a first clear. It plays the dungeon's story talk before the win animation.
            // startFightData is expected to be an object[] whose first element is the dungeon
            // template id.
            if (monsterStarBeforeThisFight == 0 && !reviewNow && fightType == FightType.Common)
            {
                object[] ps = startFightData as object[];
                uint dungeonTemplateId = (uint)ps[0];
                StoryTalkController.Instance.Init(dungeonTemplateId, false, delegate() { AfterStoryTalk(); });
            }
            else
            {
                AfterStoryTalk();
            }
        }
        else
        {
            // On a loss, the lose animation object calls CallEndPanel through its hide delegate,
            // so no rewards or stars are shown.
            GameObject winSymbol = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateLoseAnim));
            HideDestroyGameObject hide = winSymbol.GetComponent<HideDestroyGameObject>();
            hide.SetHideDelegate(CallEndPanel);
        }
    }

    private void AfterStoryTalk()
    {
        valuateWinGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateWinAnim));

        // When the win banner's child position tween finishes, NGUI sends "CallStarAnim" to this
        // GameObject. That hands off to the star step.
        TweenPosition tp = valuateWinGO.transform.FindChild("Child").GetComponent<TweenPosition>();
        tp.eventReceiver = gameObject;
        tp.callWhenFinished = "CallStarAnim";
    }

    /// <summary>
    /// Works out the star count and schedules one CreateStar call per star, 0.3 s apart. Normal
    /// fights use the number of rounds: 3 rounds or fewer give 3 stars. 4 or 5 rounds give 2 stars
    /// when compare_inner_power is null and 1 otherwise. More than 5 rounds give 0. A fight run as
    /// a local procedure instead takes the dungeon's configured fightStar, or 0 if it is not a
    /// common dungeon.
    /// </summary>
    private void CallStarAnim(UITweener tween)
    {
        int nowRounds = nowSequence.rounds.Count;
        int starCount = 0;
        if(perfectlyFightAsLocalProcedure)
        {
            if (_fightType == FightType.Common)
            {
                object[] ps = startFightData as object[];
                uint dungeonTemplateId = (uint)ps[0];
                DungeonBase db = ConfigInstance.Instance().GetDungeon(dungeonTemplateId);
                if (db != null)
                {
                    starCount = (int)db.fightStar;
                }
            }
        }
        else if (nowRounds <= 3)
        {
            starCount = 3;
        }
        else if (nowRounds <= 5)
        {
            if (nowSequence.compare_inner_power == null)
            {
                starCount = 2;
            }
            else
            {
                starCount = 1;
            }
        }

        // starIdx must be reset before the delayed CreateStar calls run, because each call reads
        // it and then increments it.
        starIdx = 0;
        for (int i=0;i<starCount;i++)
        {
            Invoke("CreateStar", i * 0.3f);
        }
        // The teardown runs 1 s after the last star's slot. For 3 stars the stars appear at 0, 0.3
        // and 0.6 s, and the teardown runs at 0.9 + 1.0 = 1.9 s. With 0 stars it runs at 1.0 s.
        Invoke("DestroyValuateWinGOAndCallEndPanel", starCount * 0.3f + 1.0f);
    }

    private void CreateStar()
    {
        // Stars attach to the children "X01", "X02" and "X03" under the banner's "Child". The name
        // is built from starIdx + 1, so a star count above the number of such children would fail
        // to find a parent.
        GameObject parent = valuateWinGO.transform.FindChild("Child").transform.FindChild("X0" + (starIdx + 1)).gameObject;
        GameObject go = UIHelper.AddChild(parent, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateStar));
        starIdx++;
    }

    private void DestroyValuateWinGOAndCallEndPanel()
    {
        if (valuateWinGO != null)
        {
            Destroy(valuateWinGO);
        }
        // If an end evaluation object already exists, the reward step is skipped, so the reward
        // sequence does not start a second time.
        if (nowEndEvaluateGO != null)
        {
            return;
        }
        ShowRewardAnim();
    }

    private void ShowRewardAnim()
    {
        // In review mode the fight is only being replayed, so it goes straight to the end panel
        // with no rewards.
        if (reviewNow)
        {
           CallEndPanel();
        }
        else
        {
            // Before the reward boxes appear, the fight characters and the fighter are destroyed,
            // along with any boxes and icons left from an earlier run.
            bool haveTempleteAward = false;
            foreach (OneCharactor mc in rightNowFighter.fightCharactors.Values)
            {
                if (mc != null && mc.gameObject != null)
                {
                    Destroy(mc.gameObject);
                }
            }
            rightNowFighter.fightCharactors.Clear();
            Destroy(rightNowFighter);
            if (rewardAnimGO.Count > 0)
            {
                for (int aniGoIdx = 0; aniGoIdx < rewardAnimGO.Count; aniGoIdx++)
                {
                    if (rewardAnimGO[aniGoIdx] != null)
                    {
                        Destroy(rewardAnimGO[aniGoIdx]);
                    }
                }
                rewardAnimGO.Clear();
            }
            if (templateGOs.Count > 0)
            {
                for (int templateGOIdx = 0; templateGOIdx < templateGOs.Count; templateGOIdx++)
                {
                    if (templateGOs[templateGOIdx] != null)
                    {
                        Destroy(templateGOs[templateGOIdx]);
                    }
                }
                templateGOs.Clear();
            }
            // 如有战斗奖励
            if (m_lootReward != null)
            {
                List<data.PBUIntPair> rewards = GetTemplatesFromLootReward(m_lootReward);

                // 背景和奖励显示
                if (rewards.Count > 0)
                {
                    // 显示前要先将BOXCOLLIDER的触发点冻结，否则会出现点击到前一关卡记分版点击的情况
                    if (spriteLink.GetTransform("bottomUI").GetComponent<BoxCollider>() != null)
                    {
                        spriteLink.GetTransform("bottomUI").GetComponent<BoxCollider>().enabled = false;
                    }
                    if (fightType == FightType.Common)
                    {
                        object[] ps = startFightData as object[];
                        uint dungeonTemplateId = (uint)ps[0];
                        // New heroes at or below a level threshold read from config get a hand
                        // hint near the boxes. The first click or the auto-fly removes it.
                        if (HeroData.Instance.HeroLevel <= (uint)ConfigInstance.Instance().GetConstantFloatValue(401))
                        {
                            handGO = UIHelper.AddChild(fightRoot.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_Award_Help));
                            handGO.transform.localPosition = new Vector3(150, -30, -1);
                        }
                    }
                    // At most boxPos.Length boxes are built, and any further rewards are dropped.
                    // Items missing from config are skipped. A skipped item adds to neither list,
                    // so templateGOs and rewardAnimGO stay index-aligned, and the box's button
                    // data is that shared index. OnClickOneTemplate relies on this alignment.
                    for (int rewardCount = 0; rewardCount < rewards.Count && rewardCount < boxPos.Length; rewardCount++)
                    {
                        ItemBase itemBase = ConfigInstance.Instance().GetItem(rewards[rewardCount].first);
                        if (itemBase == null)
                        {
                            continue;
                        }
                        GameObject box = UIHelper.AddChild(fightRoot.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_Award_Template));
                        box.transform.localPosition = boxPos[rewardCount];
                        box.transform.localScale = boxSize;
                        templateGOs.Add(box);
                        UIButtonMessage buttonMsg = UIButtonMessage.AttachUIButtonMessageForGO(box);
                        buttonMsg.target = this.gameObject;
                        buttonMsg.functionName = "OnClickOneTemplate";
                        buttonMsg.data = templateGOs.Count - 1;
                        BoxCollider box_collider = box.AddComponent<BoxCollider>();
                        box_collider.center = Vector3.zero;
                        // The collider is sized by hand because the box prefab has none. The click
                        // reaches OnClickOneTemplate through the UIButtonMessage attached above.
                        box_collider.size = new Vector3(210, 250, 1);

                        GameObject rewardTemplate = UIHelper.AddChild(fightRoot.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_TemplateRward));
                        SpriteLink rtLink = rewardTemplate.GetComponent<SpriteLink>();
                        IconDynAtlasManager.Instance.SetSprite(rtLink.GetPackedSprite("icon"), itemBase.m_AtlasPath, itemBase.m_SpriteName);
                        UIHelper.SetQualitySpriteByQuality(rtLink.GetPackedSprite("quality"), itemBase.Quality);

                        rtLink.GetTransform("soulSign").gameObject.SetActive(false);

                        if (itemBase.ItemType == (uint)data.EItemType.IT_CardFragment)
                        {
                            rtLink.GetTransform("soulSign").gameObject.SetActive(true);
                            LanguageManager.Instance.SetSpriteTextWithStringId(rtLink.GetSpriteText("name"), "acupoint.hun");
                        }
                        else if (itemBase.ItemType == (uint)data.EItemType.IT_OrgAirFragment)
                        {
                            rtLink.GetTransform("soulSign").gameObject.SetActive(true);
                            LanguageManager.Instance.SetSpriteTextWithStringId(rtLink.GetSpriteText("name"), "static.lack");
                        }

                        // The reward icon starts at scale zero in the box's slot and stays
                        // invisible until a click tweens it up to 0.8.
                        rewardTemplate.transform.localScale = Vector3.zero;
                        rewardTemplate.transform.localPosition = boxPos[rewardCount];

                        rewardAnimGO.Add(rewardTemplate);
                    }
                    // Seeds the countdown that DestroyAnimGO decrements once per finished fly
                    // tween. With 3 boxes, the third callback brings it to 0 and moves on to the
                    // map-completion check.
                    destroyAnimGOIdx = templateGOs.Count;
                    haveTempleteAward = templateGOs.Count > 0;
                }
                if (haveTempleteAward)
                {
                    // If the player does not click, the boxes fly on their own after 3 s. The
                    // "fight" sprite is shown and enlarged because the fly tweens use it as their
                    // target.
                    Invoke("RewardAnimGOFly", 3f);

                    UISprite fightSprite = spriteLink.GetPackedSprite("fight");
                    fightSprite.gameObject.SetActive(true);
                    fightSprite.spriteName = "005ZhanDou08";
                    fightSprite.transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);
                }
                else
                {
                    CheckIfOneMapComplated();
                }
            }
            else
            {
                CheckIfOneMapComplated();
            }
        }

    }

    /// <summary>
    /// Flattens the loot into (template id, count) pairs in a fixed order: equips, form books, org
    /// air, skills, template awards, warrior cards and words. Every entry counts 1 except template
    /// awards, which carry their own num. Warrior cards take the id from base_warrior. The order
    /// decides which box slot each reward gets and which rewards fall past boxPos.Length.
    /// </summary>
    private List<data.PBUIntPair> GetTemplatesFromLootReward(data.PBLootReward reward)
    {
        List<data.PBUIntPair> rewardList = new List<data.PBUIntPair>();
        for (int eCount = 0; eCount < m_lootReward.equips.Count; eCount++)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            pair.first = m_lootReward.equips[eCount].template_id;
            pair.second = 1;
            rewardList.Add(pair);
        }
        for (int eCount = 0; eCount < m_lootReward.form_book.Count; eCount++)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            pair.first = m_lootReward.form_book[eCount].template_id;
            pair.second = 1;
            rewardList.Add(pair);
        }
        for (int eCount = 0; eCount < m_lootReward.org_air.Count; eCount++)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            pair.first = m_lootReward.org_air[eCount].template_id;
            pair.second = 1;
            rewardList.Add(pair);
        }
        for (int eCount = 0; eCount < m_lootReward.skill.Count; eCount++)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            pair.first = m_lootReward.skill[eCount].template_id;
            pair.second = 1;
            rewardList.Add(pair);
        }
        for (int eCount = 0; eCount < m_lootReward.template_awards.Count; eCount++)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            pair.first = m_lootReward.template_awards[eCount].template_id;
            pair.second = m_lootReward.template_awards[eCount].num;
            rewardList.Add(pair);
        }
        for (int eCount = 0; eCount < m_lootReward.warrior_cards.Count; eCount++)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            pair.first = m_lootReward.warrior_cards[eCount].base_warrior.template_id;
            pair.second = 1;
            rewardList.Add(pair);
        }
        for (int eCount = 0; eCount < m_lootReward.words.Count; eCount++)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            pair.first = m_lootReward.words[eCount].template_id;
            pair.second = 1;
            rewardList.Add(pair);
        }
        return rewardList;
    }

    /// <summary>
    /// Handles a click on one box. It hides the box and scales the matching reward icon from 0 to
    /// 0.8 over 0.3 s. After a 0.8 s delay the icon flies over 0.4 s to the "fight" sprite, and
    /// DestroyAnimGO runs when the flight finishes.
    /// </summary>
    private void OnClickOneTemplate(GameObject go)
    {
        int index = (int)(go.GetComponent<UIButtonMessage>().data);
        SoundManager.Instance().PlayEffect("Audio/Scene/Ani/shiqudiaoluo");
        if (handGO)
        {
            Destroy(handGO);
        }
        UISprite fightSprite = spriteLink.GetPackedSprite("fight");
        // Takes the fight sprite's local position up to world space through its parent, then into
        // fightUI's local space. That gives the fly tween its target point.
        Vector3 globalPos = fightSprite.transform.parent.TransformPoint(fightSprite.transform.localPosition);
        Vector3 localPos = fightUI.InverseTransformPoint(globalPos);
        if (templateGOs[index] != null)
        {
            // The clicked box is only scaled to zero, not destroyed, so it is still in templateGOs
            // when RewardAnimGOFly runs.
            templateGOs[index].transform.localScale = Vector3.zero;
        }
        if (rewardAnimGO[index] == null)
        {
            return;
        }

        TweenScale tweenScale = rewardAnimGO[index].AddComponent<TweenScale>();
        tweenScale.from = Vector3.zero;
        tweenScale.to = new Vector3(0.8f, 0.8f, 1f);
        tweenScale.duration = 0.3f;

        TweenPosition tweenPos = rewardAnimGO[index].AddComponent<TweenPosition>();
        tweenPos.from = rewardAnimGO[index].transform.localPosition;
        tweenPos.to = localPos;
        tweenPos.delay = 0.8f;
        tweenPos.duration = 0.4f;
        tweenPos.method = UITweener.Method.EaseIn;
        tweenPos.callWhenFinished = "DestroyAnimGO";
        tweenPos.eventReceiver = gameObject;

        // The burst effect fires 1.1 s after the click. ShowAfterFlyAnim's flag makes sure it
        // plays only once.
        Invoke("ShowAfterFlyAnim", 1.1f);
    }

    /// <summary>
    /// Runs 3 s after the boxes appear. It flies every box still alive to the fight sprite, each
    /// taking 0.2 s, with starts staggered 0.3 s apart: 0, 0.3, 0.6 s for three boxes. Each
    /// finished flight reports to DestroyAnimGO. Destroyed boxes test equal to null under Unity's
    /// object comparison and are skipped.
    /// </summary>
    private void RewardAnimGOFly()
    {
        if (rewardAnimGO.Count > 0)
        {
            UISprite fightSprite = spriteLink.GetPackedSprite("fight");
            Vector3 globalPos = fightSprite.transform.parent.TransformPoint(fightSprite.transform.localPosition);
            Vector3 localPos = fightUI.InverseTransformPoint(globalPos);
            int flyIdx = 0;
            for (int index = 0; index < templateGOs.Count;index++)
            {

                if (templateGOs[index] == null)
                { 
                    continue; 
                }
                TweenPosition tweenPos = templateGOs[index].AddComponent<TweenPosition>();
                tweenPos.from = templateGOs[index].transform.localPosition;
                tweenPos.to = localPos;
                tweenPos.duration = 0.2f;
                tweenPos.delay = flyIdx * 0.3f;
                tweenPos.method = UITweener.Method.EaseIn;
                tweenPos.callWhenFinished = "DestroyAnimGO";
                tweenPos.eventReceiver = gameObject;
                if (flyIdx == 0)
                {
                    // Only the first flying box schedules the burst, at 0.4 s, shortly after its
                    // 0.2 s flight ends.
                    Invoke("ShowAfterFlyAnim", (flyIdx + 1) * 0.4f);
                }
                flyIdx++;
            }
            rewardAnimGO.Clear();
        }
        if (handGO != null)
        {
            Destroy(handGO);
        }
    }

    /// <summary>
    /// Plays the burst effect once at the fight sprite's position, shifted by one unit on z. The
    /// flag guards against being scheduled from both the click path and the auto-fly path.
    /// </summary>
    private void ShowAfterFlyAnim()
    {
        if (hasShowAfterFlyAnim) { return; }
        hasShowAfterFlyAnim = true;
        Transform fightSprite = spriteLink.GetPackedSprite("fight").transform;
        GameObject baoLiHua = UIHelper.AddChild(fightSprite.parent.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + "Ani006_BaoLiHua"));
        baoLiHua.transform.localPosition = fightSprite.localPosition
            - new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// The tween parameter defaults to null, so this can also just count down without destroying
    /// anything. Once the countdown reaches zero, it is set to 10 so that later callbacks do not
    /// trigger the map check again. The map check then runs 1 s later.
    /// </summary>
    private void DestroyAnimGO(UITweener tween = null)
    {
        if (tween != null)
        {
            Destroy(tween.gameObject);
        }
        if(0 >= --destroyAnimGOIdx)
        {
            destroyAnimGOIdx = 10;
            Invoke("CheckIfOneMapComplated", 1f);
        }
    }

    private void CheckIfOneMapComplated()
    {
        // A map award can only be shown on the first clear of a common dungeon outside review
        // mode. Every other case falls through to CallEndPanel.
        if (fightType == FightType.Common && monsterStarBeforeThisFight == 0 && !reviewNow)
        {
            object[] ps = startFightData as object[];
            uint dungeonTemplateId = (uint)ps[0];
            DungeonBase db = ConfigInstance.Instance().GetDungeon(dungeonTemplateId);
            if (db == null)
            {
                return;
            }
            // A loot id of 0 means this dungeon is not the last one of its map, so no award popup
            // is shown.
            uint one_map_last_id = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_LastDungeon) as LastDungeonConfig).GetLootIdByDungeonId(dungeonTemplateId);
            // 完成一个mapid下的所有关卡
            if (one_map_last_id != 0)
            {
                LootBase one_map_loot = ConfigInstance.Instance().GetLoot(one_map_last_id);
                if (one_map_loot != null)
                {
                    // If the popup already exists, this returns without calling CallEndPanel. The
                    // popup's own close click then continues the flow.
                    if (nowMapComplatedGO != null)
                    {
                        return;
                    }
                    GameObject xxx = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_03Fight_DungeonComplatedAward);

                    nowMapComplatedGO = xxx;

                    // The difficulty comes from the template id range. Ids from 2000000 up give 3,
                    // ids from 1000000 up give 2, and lower ids give 1. For example, 1000523 gives
                    // difficulty 2.
                    uint dungeonDiffLevel = 0;
                    if (dungeonTemplateId >= 2000000)
                    {
                        dungeonDiffLevel = 3;
                    }
                    else if (dungeonTemplateId >= 1000000)
                    {
                        dungeonDiffLevel = 2;
                    }
                    else
                    {
                        dungeonDiffLevel = 1;
                    }

                    uint rateV = HeroData.Instance.GetMapRate(db.dungeonMainId, dungeonDiffLevel);

                    Transform itemTF = xxx.transform.FindChild("06/Item");


                    Transform stampTF = xxx.transform.FindChild("06");
                    // When the stamp's scale tween finishes, SetCloseBtnEnable turns on the
                    // popup's collider. Until then, clicks cannot close it.
                    TweenScale ts = stampTF.GetComponent<TweenScale>();
                    ts.eventReceiver = gameObject;
                    ts.callWhenFinished = "SetCloseBtnEnable";

                    int itemIdx = 0;

                    List<GameObject> nowItemGOList = new List<GameObject>();

                    foreach (uint itemid in one_map_loot.allItems.Keys)
                    {
                        ItemBase item = ConfigInstance.Instance().GetItem(itemid);
                        if (item == null) { continue; }

                        GameObject itemGO = null;
                        // The first award reuses the "06/Item" template itself, and each later
                        // award is a clone of it under the same parent. Item awards come first,
                        // then parameter awards, sharing the itemIdx counter.
                        if (itemIdx == 0)
                        {
                            itemGO = itemTF.gameObject;
                        }
                        else
                        {
                            itemGO = UIHelper.AddChild(itemTF.parent.gameObject, itemTF.gameObject);
                        }

                        IconDynAtlasManager.Instance.SetSprite(itemGO.transform.FindChild("Child/Icon").GetComponent<UISprite>(), item.m_AtlasPath, item.m_SpriteName);
                        UIHelper.SetQualitySpriteByQuality(itemGO.transform.FindChild("Child/bg").GetComponent<UISprite>(),item.Quality);

                        uint numOne = one_map_loot.allItems[itemid];
                        UILabel numUILabel = itemGO.transform.FindChild("Child/num").GetComponent<UILabel>();
                        // A count of 1 leaves the label blank, and only larger counts such as 5
                        // are printed.
                        if (numOne > 1)
                        {
                            numUILabel.text = "" + numOne;
                        }
                        else
                        {
                            numUILabel.text = "";
                        }
                        LanguageManager.Instance.SetSpriteText(itemGO.transform.FindChild("Child/name").GetComponent<UILabel>(), item.m_ItemName);
                        nowItemGOList.Add(itemGO);
                        itemIdx++;
                    }

                    foreach (uint param in one_map_loot.allPrograms.Keys)
                    {
                        // Action-force awards are left out of the popup.
                        if (param == (uint)(data.EParamAwardType.PAT_ActionForce))
                        {
                            continue;
                        }

                        GameObject paramGO = null;
                        if (itemIdx == 0)
                        {
                            paramGO = itemTF.gameObject;
                        }
                        else
                        {
                            paramGO = UIHelper.AddChild(itemTF.parent.gameObject, itemTF.gameObject);
                        }

                        UIHelper.InitRewardParamSprite(paramGO.transform.FindChild("Child/Icon").GetComponent<UISprite>(), (data.EParamAwardType)param);
                        UIHelper.SetQualitySpriteByQuality(paramGO.transform.FindChild("Child/bg").GetComponent<UISprite>(),1);

                        uint numOne = one_map_loot.allPrograms[param];
                        UILabel numUILabel = paramGO.transform.FindChild("Child/num").GetComponent<UILabel>();
                        // The name label's string id is the enum member's name of the award type.
                        LanguageManager.Instance.SetSpriteTextWithStringId(paramGO.transform.FindChild("Child/name").GetComponent<UILabel>(),""+(data.EParamAwardType)param+"");
                        if (numOne > 1)
                        {
                            numUILabel.text = "" + numOne;
                        }
                        else
                        {
                            numUILabel.text = "";
                        }
                        nowItemGOList.Add(paramGO);
                        itemIdx++;
                    }

                    const float itemPer = 115f;

                    // Centers the row with a spacing of 115. For 3 awards the start is
                    // -(3-1)*0.5*115 = -115, which gives x positions -115, 0 and 115.
                    float moveLeftDistTotal = -(nowItemGOList.Count - 1) * 0.5f * itemPer;


                    for (int i = 0; i < nowItemGOList.Count; i++)
                    {
                        nowItemGOList[i].transform.localPosition = new Vector3(moveLeftDistTotal + itemPer * i, 0, 0);
                    }

                    // Clicking the popup root calls OnClickCloseFightModalGO. That click only
                    // registers once SetCloseBtnEnable has turned the collider on.
                    UIButtonMessage uiBtnMsg = xxx.AddComponent<UIButtonMessage>();
                    uiBtnMsg.target = this.gameObject;
                    uiBtnMsg.functionName = "OnClickCloseFightModalGO";
                    return;
                }
            }
        }
        CallEndPanel();
    }

    /// <summary>
    /// Tween callback for the stamp animation. It enables the popup's BoxCollider if present, and
    /// does nothing if the popup has already been cleared.
    /// </summary>
    private void SetCloseBtnEnable(UITweener tween)
    {
        if (nowMapComplatedGO == null)
        {
            return;
        }
        BoxCollider hidePanelBox = nowMapComplatedGO.GetComponent<BoxCollider>();
        if (hidePanelBox != null)
        {
            if (!hidePanelBox.enabled)
            {
                hidePanelBox.enabled = true;
            }
        }
    }

    /// <summary>
    /// Destroys the object on the VZ_UI_ANIM order slot, which holds the map-completion popup, then
    /// continues to the end panel.
    /// </summary>
    private void OnClickCloseFightModalGO()
    {

        GameSceneController.Instance.DestroyGO(0,ENGSVisualZOrder.VZ_UI_ANIM);
        CallEndPanel();
    }
    #endregion
    #endregion

    #region InitCompanionGO
    /// <summary>
    /// Builds the companion-win modal from the stored base info of the companion, and does nothing
    /// if there is none. The steps below return early when gift, consumption or role data is
    /// missing. In that case the dialog is already shown, but the later labels and icon are left
    /// unset.
    /// </summary>
    private void InitCompanionGO()
    {
        PlayerBaseInfo baseInfo = mRelyRoleBseInfo;


        if (baseInfo == null)
        {
            return;
        }
        GameObject go = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_059ChuangGuanChengGong)) as GameObject;

        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, go);

        SpriteLink link = go.GetComponent<SpriteLink>();
        UIButtonMessage bm = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("sure").gameObject);
        bm.target = this.gameObject;
        
        // If the master is already respected, the sure button only closes the dialog. Otherwise it
        // sends a respect request for the master, whose id is stored in the button data.
        if (HeroData.Instance.HasRespect(mRoc.master_id))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("title"), "companionwin.title01");
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("btnlabel"), "static.sure");
            bm.functionName = "OnClickCloseModel";
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("title"), "companionwin.title");
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("btnlabel"), "friend.static.respect");
            bm.functionName = "OnClickRespect";
            bm.data = mRoc.master_id;
        }

        // The exchange offer uses the first gift template of type 2 and its prestige cost. If the
        // player's current prestige covers that cost, the cancel button opens the exchange. If
        // not, the cancel button is disabled.
        List<GiftTemplate> gts = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType(2);

        if (gts == null || gts.Count == 0)
            return;
        GiftTemplate g = gts[0];

        if (g == null)
            return;

        ConsumptionTemplate _consumption = ConfigInstance.Instance().GetConsumption(g.consumptionID);
        if (_consumption == null)
            return;
        uint needIntegra = _consumption.GetConsumptionParamByType(data.EConsumptionParams.CP_Prestige);

        // 检查积分够不够
        uint nowIntegra = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Prestige);

        UIButton cancelBtn = link.GetButton("cancel");
        if (nowIntegra >= needIntegra)
        {
            bm = UIButtonMessage.AttachUIButtonMessageForGO(cancelBtn.gameObject);
            bm.target = this.gameObject;
            bm.functionName = "OnClickGoToExchange";
        }
        else
        {
            cancelBtn.isEnabled = false;
        }

        // The close button is wired after the cancel branch, reusing bm. It closes the dialog
        // through the same path as the sure button.
        bm = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("close").gameObject);
        bm.target = this.gameObject;
        bm.functionName = "OnClickCloseModel";

        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("job"), "" + (data.ERoleJob)(int)(baseInfo.baseInfo.job));
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), baseInfo.baseInfo.nick);
        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("lv"), "lv", new object[] { baseInfo.baseInfo.level });
        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("desc"), "companionwin.desc", new object[] { addPoint ,nowIntegra});
        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("exchangedesc"), "companionwin.exchangedesc", new object[] { needIntegra });
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("price"),baseInfo.baseInfo.price.ToString());

        // The portrait comes from the role image chosen by the companion's job, gender and level.
        // The icon is left unset if no role matches.
        RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(baseInfo.baseInfo.job, baseInfo.baseInfo.gender , (uint)(baseInfo.baseInfo.level)));
        if (roleBase == null) { return; }

        IconDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("icon"), roleBase.iconAtlasPath, roleBase.iconSpriteName);

        // The relation icon repeats the respect check: the friend icon once the master is
        // respected, and the stranger icon otherwise.
        if (HeroData.Instance.HasRespect(mRoc.master_id))
        {
            link.GetPackedSprite("relation").spriteName = Consts.RelationIcon_Friend;
        }
        else
        {
            link.GetPackedSprite("relation").spriteName = Consts.RelationIcon_Stranger;
        }
    }
    #endregion
}
