/*
 * Drives the inn screen. Two OneInn helpers bind the widgets of inn 2 and inn 3 and show their
 * single-summon costs. A hire click opens a reusable confirmation modal, which sends a free, paid
 * or ten-times summon request keyed by inn id. Server acks are cached in panel fields and shown
 * either by a spawned card-reveal object or by a multi-card animation. Awake must run first,
 * because it builds both inns and wires buttons before Refresh. After that, OnUpdate refreshes inn
 * 3's countdown and the modal's free label about once per second.
 */
using UnityEngine;

using System.Collections.Generic;
using data;
using protocol;

public class InnPanel : IPanelBase {

    private const int RANDOM_REWARD_CIRCLES = 3;

    #region MemberVariable
    /// <summary>
    /// Holds the widgets and config for one inn kind. Construct it with the inn id, then call
    /// InitWithTransform once with the inn's root. Refresh reads the transforms and labels that
    /// InitWithTransform assigns.
    /// </summary>
    private class OneInn {
        //in CD
        public Transform inCDTrans;
        public GameObject goldIcon;
        public UILabel goldLabel;
        public GameObject timeIcon;
        public UILabel timeLabel;

        //not in CD
        public Transform notInCDTrans;
        public UILabel notInCDLabel;

        //the consume
        public Transform goldTrans;

        //the hireBtn
        public UIButton hireBtn;        
        public UILabel showTip;
        public Transform tipBG;
        
        private uint innTypeId;
        public InnTemplate innTemplate;

        /// <summary>
        /// The template is fetched by inn id and the credit currently stored under key 1002, so it
        /// reflects the state at construction time. A missing config is only logged, and
        /// innTemplate is left null.
        /// </summary>
        public OneInn(uint id) {
            innTypeId = id;
            uint fakeRandomCredit = HeroData.Instance.GetFakeRandomCredit(1002);
            innTemplate = ConfigInstance.Instance().GetInn(innTypeId, fakeRandomCredit);
            
            if (innTemplate == null) {
                Debug.LogError(string.Format("Inn config not got: innTypeId: {0}, lv: {1}", innTypeId, fakeRandomCredit));
            }
        }

        /// <summary>
        /// Binds child widgets by fixed names under trans and writes the single-summon cost into
        /// goldLabel. For id 3 the cost is the gold parameter of the once-cost consumption, passed
        /// through RealConsumeMoney. For other ids it is the second value of the first consumption
        /// item. A missing consumption or item returns before the label is written and before
        /// Refresh runs.
        /// </summary>
        public void InitWithTransform(Transform trans) {
            if (innTypeId == 3u) {
                inCDTrans = trans.FindChild("01InCD");
                timeLabel = inCDTrans.FindChild("04TimeLabel").GetComponent<UILabel>();

                notInCDTrans = trans.FindChild("02NotInCD");
                notInCDLabel = notInCDTrans.FindChild("01NotInCDLabel").GetComponent<UILabel>();
            }

            hireBtn = trans.FindChild("03HireBtn").GetComponent<UIButton>();

            goldTrans = trans.FindChild("04Gold");
            goldIcon = goldTrans.FindChild("01GoldIcon").gameObject;
            goldLabel = goldTrans.FindChild("02GoldLabel").GetComponent<UILabel>();
            
            // Reads innTemplate.onceCost, so the constructor must have found a template for this
            // id and credit.
            ConsumptionTemplate consume = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig).GetConsumptionById(innTemplate.onceCost);

            if (consume == null) {
                return;
            }


            uint realGoldCost;
           
            if (innTypeId == 3u) {
                showTip = trans.FindChild("YBSC_Label").GetComponent<UILabel>();
                tipBG = trans.FindChild("YBSC_bg");
                realGoldCost = HeroData.Instance.RealConsumeMoney((EPlayBehaviorType)5002, EConsumptionParams.CP_Gold, consume.GetConsumptionParamByType(EConsumptionParams.CP_Gold));
            } else {
                PBUIntPair pair = consume.GetFirstConsumptionItem();
                if (pair == null) {
                    return;
                }

                realGoldCost = pair.second;
            }
       
            // Concatenation with an empty string yields the decimal text, e.g. a cost of 200
            // becomes "200".
            goldLabel.text = "" + realGoldCost;

            Refresh();
        }

        /// <summary>
        /// Only inn id 3 has a free-summon countdown, so other ids return at once. When a free
        /// summon is allowed, it shows free uses left against the daily maximum and hides the gold
        /// cost. Otherwise it shows the cost, plus either the daily-limit message or the time until
        /// the next free summon.
        /// </summary>
        public void Refresh() {
            //find the last free time
            if (innTypeId != 3u) {
                return;
            }

            uint nowTime = LocalServerTimeManager.Instance.GetNowTime();

            PBInnSummonTimesInfo state = HeroData.Instance.GetOneInnState(innTypeId);
            // Free uses left today, e.g. a maxSummonTimes of 5 with daily_free_times of 2 gives 3.
            uint nowInnAvailableTimes = innTemplate.maxSummonTimes - state.daily_free_times;
            // The next free summon opens coolDownTime after the last free one, e.g. a timestamp of
            // 1000 with a cooldown of 600 gives 1600.
            uint nextAvailableTime = innTemplate.coolDownTime + state.last_free_timestamp;

            if (HeroData.Instance.CanFreeSummon(innTypeId)) {
                // Each SetActive is guarded by activeSelf so that the once-per-second calls from
                // OnUpdate only change objects whose state actually differs.
                if (inCDTrans.gameObject.activeSelf) {
                    inCDTrans.gameObject.SetActive(false);
                }
                if (!notInCDTrans.gameObject.activeSelf) {
                    notInCDTrans.gameObject.SetActive(true);
                }

                LanguageManager.Instance.SetSpriteTextWithStringId(notInCDLabel, "inn.freeTimes", new object[] { nowInnAvailableTimes, innTemplate.maxSummonTimes });

                if (goldTrans.gameObject.activeSelf) {
                    goldTrans.gameObject.SetActive(false);
                }
            } else {
                if (!goldTrans.gameObject.activeSelf) {
                    goldTrans.gameObject.SetActive(true);
                }

                // With no free uses left and a limit above one, the daily-limit text replaces the
                // countdown. When the limit is one, this falls through to the countdown instead.
                if (nowInnAvailableTimes == 0 && innTemplate.maxSummonTimes > 1) {
                    if (!notInCDTrans.gameObject.activeSelf) {
                        notInCDTrans.gameObject.SetActive(true);
                    }
                    if (inCDTrans.gameObject.activeSelf) {
                        inCDTrans.gameObject.SetActive(false);
                    }
                    LanguageManager.Instance.SetSpriteTextWithStringId(notInCDLabel, "inn.todayMaxTimes", null);
                } else {
                    if (notInCDTrans.gameObject.activeSelf) {
                        notInCDTrans.gameObject.SetActive(false);
                    }
                    if (!inCDTrans.gameObject.activeSelf) {
                        inCDTrans.gameObject.SetActive(true);
                    }
                    
                    
                    // Remaining time is nextAvailableTime minus now, cast to int for IntToTime,
                    // e.g. 1600 − 1300 gives 300.
                    LanguageManager.Instance.SetSpriteText(timeLabel, Utility.IntToTime((int)(nextAvailableTime - nowTime)));
                }
            }

            ///set the inn tip label
            uint gotCounter = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BlueInnSummonGotPurpleCardTimes);
            // A nonzero counter leads to a query of FakeRandomConfig, keyed by 1002, the current
            // credit and constant 1250, for how many summons remain until the purple card. A zero
            // counter shows the pay-first text instead.
            if (gotCounter != 0) {
                uint fakeRandomCredit = HeroData.Instance.GetFakeRandomCredit(1002);
                uint maxSummonTimes = ConfigInstance.Instance().SCGetConstantValueById(1250);
                uint needTimes = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FakeRandom) as FakeRandomConfig).GetPurpleCardNeedTimes(1002u, fakeRandomCredit, maxSummonTimes);

                // needTimes is unsigned, so this branch runs only when it is zero, and then the
                // tip label and its background are hidden.
                if (needTimes <= 0) {
                    showTip.gameObject.SetActive(false);
                    tipBG.gameObject.SetActive(false);
                } else {
                    LanguageManager.Instance.SetSpriteTextWithStringId(showTip, "inn.getPurpleInTimes", new object[] { needTimes });
                }
            } else {
                LanguageManager.Instance.SetSpriteTextWithStringId(showTip, "inn.payFirstPurple", null);

            }
        }
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance returns the live panel or null.
    /// </summary>
    private static InnPanel instance = null;
    #endregion

    #region Component
    private SpriteLink spriteLink;
    /// <summary>
    /// Inn 2 and inn 3. Only inn 3 is refreshed from Refresh and OnUpdate, since OneInn.Refresh
    /// does nothing for other ids.
    /// </summary>
    private OneInn midQualityInn;
    private OneInn highQualityInn;

    /// <summary>
    /// Created on the first hire click and reused by later ones.
    /// </summary>
    private GameObject nowFinalSummonGO = null;
    /// <summary>
    /// Inn id the modal was last filled for. OnClickSummon, OnClickOnceMore and
    /// RefreshFinalSummonGOCost all act on this id.
    /// </summary>
    private uint nowShowSummonGOType;

    private GameObject gotCardGO = null;
    /// <summary>
    /// ShowBtns and OnRollReachPos return without doing anything while this is null.
    /// </summary>
    private SpriteLink gotCardSL = null;

    //下面到招式活动之前的变量, 都是用来缓存回包信息的, 从回包到gotCardGO展示结束为止.
    private uint nowId;
    private PBLootReward nowReward;
    private List<PBUIntPair> activityRewardCandidates;
    /// <summary>
    /// Stored from the ack's pos field together with the candidates.
    /// </summary>
    private uint activityRewardPos;

    private PBCardWarrior nowGotCard;  //card和item有可能为空, 此时对应的, item和card必然有值.
    private PBTemplateItemLootAward nowTemplateReward;
    
    private GameObject nowSeriesSummonGO;

    /// <summary>
    /// Frame-time accumulator for OnUpdate's once-per-CHECK_TIME refresh, with CHECK_TIME in
    /// seconds.
    /// </summary>
    private float elapse = 0;
    private float CHECK_TIME = 1.0f;
    #endregion

    #region static
    public static InnPanel Instance { 
        get {
            return instance;
        }
    }

    #endregion

    #region system
    /// <summary>
    /// Order matters here. Each OneInn must be initialised before its hireBtn is used, because
    /// InitWithTransform assigns it. Both hire buttons route to OnClickHire with their inn id as
    /// data. The final Refresh fills the gold and item counts.
    /// </summary>
    void Awake() {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        midQualityInn = new OneInn(2u);
        highQualityInn = new OneInn(3u);

        Transform trans = spriteLink.GetTransform("midQuality");        
        midQualityInn.InitWithTransform(trans);

        Transform trans1 = spriteLink.GetTransform("highQuality");
        highQualityInn.InitWithTransform(trans1);

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(midQualityInn.hireBtn.gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickHire";
        // The id is stored boxed as uint, and OnClickHire unboxes it with (uint), which only
        // succeeds for a boxed uint.
        btnMsg.data = 2u;
        
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(highQualityInn.hireBtn.gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickHire";
        btnMsg.data = 3u;

        //addListeners
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickClose";
        Refresh();
    }

    protected override void OnStart() {        
        base.OnStart();
    }      

    /// <summary>
    /// Clears the static reference so Instance stops returning a destroyed panel.
    /// </summary>
    protected override void OnDestroyCallBack() {
        base.OnDestroyCallBack();
        instance = null;
    }
    
    #endregion

    private void OnClickClose(GameObject go) {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MIDDLE);//删除酒馆
    }

    /// <summary>
    /// Hiring always goes through the confirmation modal and never sends a request directly.
    /// </summary>
    private void OnClickHire(GameObject obj) {
        UIButtonMessage btnMsg = obj.GetComponent<UIButtonMessage>();
        uint innId = (uint)btnMsg.data;

        ShowFinalSummonModal(innId);
    }


    /// <summary>
    /// 直接召唤一次
    /// </summary>
    public void SummonOnce(uint innId) {
        //free的话，用免费召回包
        if (HeroData.Instance.CanFreeSummon(innId)) {                        
            // CanFreeSummon chooses between the free and the paid request type, and both carry
            // only the inn id. These pass true as SendData's third argument, while the ten-times
            // request passes false.
            CGFreeInnSummonReq req = new CGFreeInnSummonReq();
            req.id = innId;            
            GSNetManager.Instance.SendData("protocol.CGFreeInnSummonReq", req, true);
        } else {
            CGPayInnSummonReq req = new CGPayInnSummonReq();            
            req.id = innId;
            GSNetManager.Instance.SendData("protocol.CGPayInnSummonReq", req, true);
        }
    }

    /// <summary>
    /// Fills the modal for inn id. For id 3, costs are gold passed through RealConsumeMoney; for
    /// other ids they come from the first consumption item. A missing template, consumption or item
    /// config returns early, leaving the modal with whatever it showed before. Each summon button
    /// gets data of {isTen, cost}.
    /// </summary>
    private void ShowFinalSummonModal(uint id) {
        if (nowFinalSummonGO == null) {
            nowFinalSummonGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_066KeZhan_Res)) as GameObject;
            GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowFinalSummonGO);            
        }

        uint fakeRandomCredit = HeroData.Instance.GetFakeRandomCredit(1002);
        InnTemplate innTemplate = ConfigInstance.Instance().GetInn(id, fakeRandomCredit);
        if (innTemplate == null) {
            return;
        }
        ConsumptionTemplate onceConsume = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig).GetConsumptionById(innTemplate.onceCost); 
        if (onceConsume == null) {
            return;
        }
        ConsumptionTemplate tenConsume = ConfigInstance.Instance().GetConsumption(innTemplate.tenTimesCost);
        if (tenConsume == null) {
            return;
        }

        //填入信息
        uint onceRealCost;
        uint tenRealCost;

        uint notifyPurpleTimes = ConfigInstance.Instance().SCGetConstantValueById(1250);
        uint needTimes = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FakeRandom) as FakeRandomConfig).GetPurpleCardNeedTimes(1002u, fakeRandomCredit, notifyPurpleTimes);

        UISprite onceIcon;
        UISprite tenTimesIcon;
        Transform purpleReminderTrans;
        UILabel freeLabel;
        UILabel needTimesLabel;

        // Set only after the three config checks, so an early return above keeps the previous id.
        nowShowSummonGOType = id;

        SpriteLink spriteLink = nowFinalSummonGO.GetComponent<SpriteLink>();
        onceIcon = spriteLink.GetPackedSprite("once");
        tenTimesIcon = spriteLink.GetPackedSprite("tenTimes");
        purpleReminderTrans = spriteLink.GetTransform("reminder");
        freeLabel = spriteLink.GetSpriteText("freeLabel");
        needTimesLabel = spriteLink.GetSpriteText("needTimes");
        // Hidden by default. RefreshFinalSummonGOCost, at the end of this method, shows it for inn
        // 3 when a free summon is allowed.
        freeLabel.gameObject.SetActive(false);

        if (id == 3u) {
            if (needTimes <= 0) {
                purpleReminderTrans.gameObject.SetActive(false);
            } else {
                LanguageManager.Instance.SetSpriteTextWithStringId(needTimesLabel, "static.inn.needTimes", new object[] { needTimes });
            }

            onceRealCost = HeroData.Instance.RealConsumeMoney((EPlayBehaviorType)5002, EConsumptionParams.CP_Gold, onceConsume.GetConsumptionParamByType(EConsumptionParams.CP_Gold));
            tenRealCost = HeroData.Instance.RealConsumeMoney((EPlayBehaviorType)5002, EConsumptionParams.CP_Gold, tenConsume.GetConsumptionParamByType(EConsumptionParams.CP_Gold));
        } else {
            PBUIntPair pair = onceConsume.GetFirstConsumptionItem();
            if (pair == null) {
                return;
            }
            onceRealCost = pair.second;

            pair = tenConsume.GetFirstConsumptionItem();
            if (pair == null) {
                return;
            }
            tenRealCost = pair.second;

            // Only the presence of item 30050 is checked. When it is absent, the icons, costs and
            // buttons below are not updated.
            ItemBase item = ConfigInstance.Instance().GetItem(30050u);
            if (item == null) {
                return;
            }

            // For non-3 inns both cost icons switch sprite and height. Inn 3 keeps whatever the
            // prefab shows.
            onceIcon.spriteName = "006Money04";
            onceIcon.height = 41;
            tenTimesIcon.spriteName = "006Money04";
            tenTimesIcon.height = 41;
            purpleReminderTrans.gameObject.SetActive(false);
        }

        spriteLink.GetSpriteText("onceCost").text = string.Empty + onceRealCost;
        spriteLink.GetSpriteText("tenTimesCost").text = string.Empty + tenRealCost;

        //添加事件
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickCloseFinalSummonModal";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("once").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickSummon";
        // OnClickSummon unboxes values[0] as bool and values[1] as uint, so this order and these
        // types must match.
        btnMsg.data = new object[2] { false, onceRealCost };

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("tenTimes").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickSummon";
        btnMsg.data = new object[2] { true, tenRealCost };

        RefreshFinalSummonGOCost();
    }

    /// <summary>
    /// Only inn 3's modal has a free state. The method swaps the cost label for the free label when
    /// CanFreeSummon allows it. It runs once after the modal is filled and then every CHECK_TIME
    /// from OnUpdate.
    /// </summary>
    private void RefreshFinalSummonGOCost() {
        if (nowFinalSummonGO == null || nowShowSummonGOType != 3u) {
            return;
        }

        SpriteLink spriteLink = nowFinalSummonGO.GetComponent<SpriteLink>();

        UILabel costLabel = spriteLink.GetSpriteText("onceCost");
        UILabel freeLabel = spriteLink.GetSpriteText("freeLabel");

        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        uint fakeRandomCredit = HeroData.Instance.GetFakeRandomCredit(1002);
        InnTemplate innTemplate = ConfigInstance.Instance().GetInn(3u, fakeRandomCredit);
        if (innTemplate == null) {
            return;
        }
        PBInnSummonTimesInfo state = HeroData.Instance.GetOneInnState(3u);
        uint availableTimes = innTemplate.maxSummonTimes - state.daily_free_times;
        uint nextAvailableTime = innTemplate.coolDownTime + state.last_free_timestamp;

        if (HeroData.Instance.CanFreeSummon(3u)) {
            costLabel.gameObject.SetActive(false);
            freeLabel.gameObject.SetActive(true);
        } else {
            costLabel.gameObject.SetActive(true);
            freeLabel.gameObject.SetActive(false);
        }
    }

    private void OnClickCloseFinalSummonModal() {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
    /// <summary>
    /// Closes the modal before acting. A single summon goes through SummonOnce. For ten summons on
    /// inn 3, gold is compared with the cost cached when the modal was filled; e.g. 250 gold
    /// against a cost of 280 opens the recharge prompt and sends nothing. Other inns send without a
    /// client-side check.
    /// </summary>
    private void OnClickSummon(GameObject go) {
        object[] values = go.GetComponent<UIButtonMessage>().data as object[];
        bool isRepeat = (bool)values[0];
        uint realCostBeforeServerHandshake = (uint)values[1];
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);

        if (!isRepeat) {
            SummonOnce(nowShowSummonGOType);
        } else {
            if (nowShowSummonGOType == 3u && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Gold) < realCostBeforeServerHandshake) {                        
                FastBuyController.Instance.InitRechargeGO();
                return;
            }            
          
            //10连发
            CGSeriesInnSummonReq req = new CGSeriesInnSummonReq();
            req.id = nowShowSummonGOType;
            GSNetManager.Instance.SendData("protocol.CGSeriesInnSummonReq", req, false);
        }
    }

    /// <summary>
    /// Destroys whatever sits on the animation anchor, which is where both the series animation and
    /// the card reveal are shown.
    /// </summary>
    private void OnClickDestroySeriseSummonGO() {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);
    }

    /// <summary>
    /// Clears the current animation, then repeats the ten-times request for nowShowSummonGOType.
    /// </summary>
    private void OnClickOnceMore() {
        OnClickDestroySeriseSummonGO();

        CGSeriesInnSummonReq req = new CGSeriesInnSummonReq();
        req.id = nowShowSummonGOType;
        GSNetManager.Instance.SendData("protocol.CGSeriesInnSummonReq", req, false);
    }
    

    /// <summary>
    /// A reward with at least one warrior card shows its first card. Otherwise the first template
    /// award is cached, which requires template_awards to be non-empty. Both ack handlers fill the
    /// same fields and then share OnRecvSummonAck.
    /// </summary>
    public void OnRecvFreeSummonAck(GCFreeInnSummonAck data) {        
        nowId = data.id;
        nowReward = data.reward;        
        activityRewardCandidates = data.activity_reward_candidents;
        activityRewardPos = data.pos;
        if (nowReward.warrior_cards.Count >= 1) {
            nowGotCard = nowReward.warrior_cards[0];
        } else {
            nowGotCard = null;
            nowTemplateReward = nowReward.template_awards[0];
        }       

        OnRecvSummonAck();        
    }

    /// <summary>
    /// Mirrors OnRecvFreeSummonAck field for field for the paid ack.
    /// </summary>
    public void OnRecvPaySummonAck(GCPayInnSummonAck data) {        
        nowId = data.id;
        nowReward = data.reward;        
        activityRewardCandidates = data.activity_reward_candidents;
        activityRewardPos = data.pos;
        if (nowReward.warrior_cards.Count >= 1) {
            nowGotCard = nowReward.warrior_cards[0];
        } else {
            nowGotCard = null;
            nowTemplateReward = nowReward.template_awards[0];
        }

        OnRecvSummonAck();
    }

    /// <summary>
    /// Spawns the reveal prefab on the animation anchor and gives it either the card's template id
    /// or the template award. nowGotCard is checked first, so a template award left over from an
    /// earlier ack is ignored whenever a card is present.
    /// </summary>
    private void OnRecvSummonAck() {
        GameObject cardMask = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_030DiZiZhanShi)) as GameObject;

        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, cardMask);
        cardMask.AddComponent<DiZiShowController>();
        DiZiShowController controller = cardMask.GetComponent<DiZiShowController>();
        if (nowGotCard != null) {
            controller.SetInfo(nowGotCard.base_warrior.template_id, false, nowId);                        
        } else if (nowTemplateReward != null) {
            controller.SetInfoWhenGotSoul(nowTemplateReward, nowId);
        }

        // Runs after every single-summon ack, whichever reveal branch was taken.
        MainMenu.Instance.RefreshInnNewInfo();//刷新主菜单
    }

    /// <summary>
    /// Shows the result buttons directly only when the ack carried no activity reward candidates.
    /// </summary>
    private void OnCardShowEnd() {
        if (activityRewardCandidates == null || activityRewardCandidates.Count == 0) {            
            //没有活动返回
            ShowBtns();
        } else {            
            
        }
    }

    #region furit machine handle

    /// <summary>
    /// index selects an entry of activityRewardCandidates and must be within its range. The method
    /// hides the roll machine, shows the result view with the item's name, amount, icon and
    /// quality, and then calls ShowBtns.
    /// </summary>
    private void OnRollReachPos(int index) {
        if (gotCardSL == null) {
            return;
        }

        Transform machineRoot = gotCardSL.GetTransform("jingHuaFruitMachine");
        machineRoot.gameObject.SetActive(false);
        Transform jingHuaRoot = gotCardSL.GetTransform("gotJingHua");
        jingHuaRoot.gameObject.SetActive(true);

        ItemBase item = ConfigInstance.Instance().GetItem(activityRewardCandidates[index].first);
        if (item != null) {
            UILabel nameLabel = gotCardSL.GetSpriteText("activityGotReward");
            LanguageManager.Instance.SetSpriteTextWithStringId(nameLabel, "inn.gotReward", new object[] { item.m_ItemName, activityRewardCandidates[index].second });

            UISprite icon = gotCardSL.GetPackedSprite("activityGotIcon");
            UISprite quality = gotCardSL.GetPackedSprite("activityGotQuality");
            Transform jinghuaTrans = gotCardSL.GetTransform("activityGotJingHua");

            IconDynAtlasManager.Instance.SetSprite(icon, item.m_AtlasPath, item.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(quality, item.Quality);

            jinghuaTrans.gameObject.SetActive(true);
            // The final state of the marker depends only on the item type: it is visible for card
            // fragments and hidden for everything else.
            if (item.ItemType == (uint)EItemType.IT_CardFragment) {
                jinghuaTrans.gameObject.SetActive(true);
            } else {
                jinghuaTrans.gameObject.SetActive(false);
            }
        }

        ShowBtns();
    }

    /// <summary>
    /// Reveals and binds the close and check buttons, and binds the full-screen button to close as
    /// well. With activity candidates, the button group moves to btnsPosAnchor.
    /// </summary>
    private void ShowBtns() {
        if (gotCardSL == null) {
            return;
        }
        
        UIButton btn = gotCardSL.GetButton("closeBtn");
        btn.gameObject.SetActive(true);
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickCloseGotCard";
        btnMsg.target = gameObject;
        btn = gotCardSL.GetButton("checkBtn");
        btn.gameObject.SetActive(true);
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickCheckCard";
        btnMsg.target = gameObject;

        //有招式活动,改变btns的位置
        if (activityRewardCandidates != null && activityRewardCandidates.Count > 0) {
            Transform posAnchor = gotCardSL.GetTransform("btnsPosAnchor");
            Transform btns = gotCardSL.GetTransform("btns");
            btns.localPosition = posAnchor.localPosition;
        }

        //消息绑定
        Transform screenBtnTrans = gotCardSL.GetTransform("screenBtn");        
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(screenBtnTrans.gameObject);
        btnMsg.functionName = "OnClickCloseGotCard";
        btnMsg.target = gameObject;

        if (HelpManager.Instance() != null && HelpManager.Instance().IsInHelp()) {
            // In help mode, the same animation-end condition first finishes the current step and
            // then triggers the next one, in that order.
            HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
            cond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            HelpManager.Instance().OnFinishStepTrigger(cond);
            HelpManager.Instance().OnStepTrigger(cond);
        }
    }
    #endregion

    /// <summary>
    /// Destroys the reveal on the animation anchor, then reports the same help trigger pair as
    /// ShowBtns.
    /// </summary>
    private void CloseGotCard() {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);

        if (HelpManager.Instance() != null && HelpManager.Instance().IsInHelp()) {
            HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
            cond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            HelpManager.Instance().OnFinishStepTrigger(cond);
            HelpManager.Instance().OnStepTrigger(cond);
        }
    }
    private void OnClickCloseGotCard(GameObject go) {
        CloseGotCard();
    }
    /// <summary>
    /// Closes the reveal first, then opens the warrior detail panel for the id read from the
    /// clicked button's UIButtonMessage data. That data must be a boxed uint.
    /// </summary>
    private void OnClickCheckCard(GameObject go) {
        CloseGotCard();

        GameObject diziPanelPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi);
        if (diziPanelPrefab == null) {
            Debug.LogError("Prefab not found!");
            return;
        }
        UIButtonMessage btnMsg = go.GetComponent<UIButtonMessage>();
        uint id = (uint)btnMsg.data;

        GameObject diziPanelGo = Instantiate(diziPanelPrefab) as GameObject;
        WarriorDetailPanel script = diziPanelGo.GetComponent<WarriorDetailPanel>();
        script.WarriorTemplateId = id;
                  
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, 
                                            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MIDDLE, 
                                            diziPanelGo);
    }

    /// <summary>
    /// Shows the ten-summon animation, created once and reused, and rebinds its ok and once-more
    /// buttons. It schedules OpenBox after 1 second and fills one slot per reward, stopping at
    /// whichever runs out first of rewards and slots. A slot whose item config is missing is
    /// skipped without tween, sound or text.
    /// </summary>
    public void OnRecvSeriesSummon(List<PBLootReward> reward) {
        if (nowSeriesSummonGO == null) {
            nowSeriesSummonGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                                                                    GameSceneController.ANCHOR_LAYER.GS_UI_ANIM,
                                                                    Consts.GamePrefabPath + Consts.GM_066KeZhan_Res_Ani);            
        }

        SpriteLink spriteLink = nowSeriesSummonGO.GetComponent<SpriteLink>();
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("ok").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickDestroySeriseSummonGO";
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("onceMore").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickOnceMore";

        Invoke("OpenBox", 1);

        Transform[] cardTrans = spriteLink.GetTransformArr("cards");
        for (int i = 0; i < reward.Count && i < cardTrans.Length; ++i) {
            Transform trans = cardTrans[i];
            uint template_id = 0;
            uint num = 0;
            
            Transform sign = trans.FindChild("Sign");
            bool isWarrior = false;
            // A reward with no warrior cards shows its first template award, with its count and
            // the soul sign. A card reward shows the first card with a count of 1.
            if (reward[i].warrior_cards.Count == 0) {
                template_id = reward[i].template_awards[0].template_id;
                num = reward[i].template_awards[0].num;
                isWarrior = false;

                sign.gameObject.SetActive(true);
                //武魂
                LanguageManager.Instance.SetSpriteTextWithStringId(sign.FindChild("Label").GetComponent<UILabel>(), "acupoint.hun", null);
            } else {
                template_id = reward[i].warrior_cards[0].base_warrior.template_id;
                num = 1;
                isWarrior = true;
                sign.gameObject.SetActive(false);
            }

            ItemBase item = ConfigInstance.Instance().GetItem(template_id);
            if (item == null) {
                continue;
            }

            //动画
            TweenPosition tween = trans.GetComponent<TweenPosition>();
            // One sound per filled slot, scheduled 0.1 s after that slot's tween delay.
            Invoke("PlayPokerAudio", tween.delay + 0.1f);
            // Cards of quality 4 and above call ShowLightEffect when their tween finishes.
            if (item.Quality >= 4) {
                tween.eventReceiver = gameObject;
                tween.callWhenFinished = "ShowLightEffect";
            }
            
            UISprite border = trans.FindChild("04").GetComponent<UISprite>();
            UISprite icon = trans.FindChild("Icon").GetComponent<UISprite>();
            UILabel name = trans.FindChild("Name").GetComponent<UILabel>();
            UILabel cardNum = trans.FindChild("Num").GetComponent<UILabel>();
            Transform ani = trans.FindChild("Ani");

            IconDynAtlasManager.Instance.SetSprite(icon, item.m_AtlasPath, item.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(border, item.Quality);
            LanguageManager.Instance.SetSpriteText(name, item.m_ItemName);
            // The count is shown only when it is above 1, e.g. 5 shows "5" and 1 shows nothing.
            if (num > 1) {
                cardNum.text = num.ToString();
            } else {
                cardNum.text = string.Empty;
            }

            // Starts lit only for warrior cards of quality 4 and above. A soul of quality 4 and
            // above starts hidden, but its tween callback still lights it when the tween finishes.
            ani.gameObject.SetActive(isWarrior && item.Quality >= 4);
        }
    } 

    private void PlayPokerAudio() {
        SoundManager.Instance().PlayEffect(Consts.AudioPath + Consts.Audio_Ani + Consts.AU_OpenModal);
    }   

    /// <summary>
    /// Finds "Ani" under the finished tween's object and shows it at unit scale. A missing tween,
    /// transform or child does nothing.
    /// </summary>
    private void ShowLightEffect(UITweener tween) {
        if (tween == null || tween.transform == null) {
            return;
        }

        Transform ani = tween.transform.FindChild("Ani");
        if (ani == null) {
            return;
        }
        ani.gameObject.SetActive(true);        
        ani.transform.localScale = Vector3.one;       
    }

    /// <summary>
    /// Stops the box spinning by destroying its TweenRotation, resets the rotation and swaps the
    /// sprite. Once the tween is gone, later calls return early.
    /// </summary>
    private void OpenBox() {
        if (nowSeriesSummonGO == null) {
            return;
        }

        SpriteLink spriteLink = nowSeriesSummonGO.GetComponent<SpriteLink>();
        Transform boxTrans = spriteLink.GetTransform("box");
        TweenRotation tween = boxTrans.GetComponent<TweenRotation>();
        if (tween == null) {
            return;
        }
        Destroy(tween);
        boxTrans.localEulerAngles = Vector3.zero;
        UISprite boxSprite = boxTrans.GetComponent<UISprite>();
        boxSprite.spriteName = "SLC_02";
    }

    #region overriden
    /// <summary>
    /// Updates the gold and summon-item counts and inn 3's state. Inn 2 is skipped because its
    /// Refresh has nothing to update.
    /// </summary>
    public override void Refresh() {
        base.Refresh();

        spriteLink.GetSpriteText("mygold").text = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold).ToString();
        highQualityInn.Refresh();

        spriteLink.GetSpriteText("mySummonItemNum").text = string.Empty + HeroData.Instance.GetItem((uint)CurrencyItemId.KeZhanGoldItemID);
    }

    /// <summary>
    /// Subtracting CHECK_TIME keeps the remainder, e.g. 1.03 leaves 0.03, so ticks average one per
    /// second. A 2.5 s frame fires once and leaves 1.5, so the next frame fires again.
    /// </summary>
    protected override void OnUpdate() {
        base.OnUpdate();

        elapse += Time.deltaTime;

        if (elapse >= CHECK_TIME) {
            highQualityInn.Refresh();
            RefreshFinalSummonGOCost();

            elapse -= CHECK_TIME;
        } 
    }

    #endregion

}
