/*
 * Builds the end-of-fight reward panel, plays the scripted dialogue that can open or close a
 * fight, and scrolls random comment labels ("barrage") across the black bars shown during that
 * dialogue. The flow is driven mostly by tween callbacks that name methods of this component as
 * strings. InitTalk opens the bars, and the lower bar's finish callback starts Talk. Each line
 * then advances through OnClickNext and finally calls OnTalkEnd. The reward panel is filled from
 * OnEndPanelStop. Whether the joust "all out" animation, the per-warrior panel or only the loot
 * list is shown depends on fight type and result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using data;
using protocol;

public partial class FightController : MonoBehaviour
{

    /// <summary>
    /// Callback signature that receives the index of the step whose loading finished.
    /// </summary>
    public delegate void StepLoadEndDelegate(int stepIndex);

    public delegate void LoadAllResourceEndDelegate();

    public delegate void FightEndDelegate();

    /// <summary>
    /// Fight flow states in numeric order; within this partial only EFS_Waiting is set, by InitTalk
    /// while a dialogue runs.
    /// </summary>
    private enum EFightState
    {
        EFS_None = 0,
        EFS_LoadFighter = 1,
        EFS_FighterEntry = 2,
        EFS_BeginTalk = 3,
        EFS_EndTalk = 4,
        EFS_Waiting = 5,
        EFS_NewSequence = 6,
        EFS_NewRound = 7,
        EFS_NewAttackPrimitive = 8,
        EFS_ProccessStatuBelance = 9,
        EFS_ProccessPhasicAndStrategySkill = 10,
        EFS_ProccessShowSkillNameAndAttackEffect = 11,
        EFS_ProccessCloseToAttackeder = 12,
        EFS_ProccessShowAttackAnim = 13,
        EFS_ProccessShowAttackedEffectAndLeftAttackeder = 14,
        EFS_ProccessAttackedReslut = 15,
        EFS_ProccessCompareInnerPower = 16,
        EFS_ProccessHurtBelance = 17,
        EFS_ProccessComposeSkill = 18,
        EFS_AttackPrimitiveOver = 19,
    }

    #region AllOut

    /// <summary>
    /// Tween finish handler for the end panel. With no warrior list, a zero fight type or a blood
    /// fight, the reward list is never filled here. A won joust with all-out plays the tiger
    /// animation first. Other wins fill the warrior slots before the rewards. World-boss fights and
    /// losses show only the rewards.
    /// </summary>
    private void OnEndPanelStop(UITweener tweener)
    {
        uint endType = (uint)tweener.data;
        List<WrapWarrior> warriors = HeroData.Instance.GetFightWarriors();
        // Fight type 0 and BloodFight skip all panel filling; only the help step below still runs.
        if ((warriors != null) && ((int)_fightType != 0) && (_fightType != FightType.BloodFight))
        {
            SpriteLink victoryLink = nowEndEvaluateGO.GetComponent<SpriteLink>();

            if ((_fightType != FightType.WorldBoss) && (isWin == true))
            {
                // 精英 多倍领取
                if (_fightType == FightType.JoustFight)
                {
                    // All-out in a joust defers the reward list: the tiger's TweenScale finish
                    // calls OnAllOutAnimEnd, which shows rewards and then the x2 effect.
                    if (allOutInJoust == true)
                    {                        
                        // The all-out prefab is parented under joustWin/allOutParant of the
                        // victory panel so it lays out inside the joust win section.
                        Transform tr = victoryLink.GetTransform("joustWin");
                        SpriteLink jWinLink = tr.GetComponent<SpriteLink>();
                        Transform parentTr = jWinLink.GetTransform("allOutParant");
                        GameObject go = UIHelper.AddChild(parentTr.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_JoustAllOut)); ;
                        SpriteLink allOutLink = go.GetComponent<SpriteLink>();
                        Transform animTr = allOutLink.GetTransform("tiger");
                        TweenScale ts = animTr.GetComponent<TweenScale>();
                        ts.eventReceiver = gameObject;
                        ts.callWhenFinished = "OnAllOutAnimEnd";// 播放Anim                    
                    }
                    else
                    {
                        ShowRewardOnEndPanel();
                    }
                }
                else // 领取战士奖励
                {
                    // Warrior slots are filled pairwise with the fight roster and stop at the
                    // shorter of the two, so extra warriors or extra slots are left untouched.
                    Transform[] trArr = victoryLink.GetTransformArr("warriors");
                    // A warrior whose template has no item config is skipped, but its slot was
                    // already scaled to one above.
                    for (int k = 0; (k < warriors.Count) && (k < trArr.Length); ++k)
                    {
                        Transform warriorTr = trArr[k];
                        warriorTr.localScale = Vector3.one;
                        ItemBase item = ConfigInstance.Instance().GetItem(warriors[k].warrior.templateId);
                        if (item == null)
                        {
                            continue;
                        }

                        // 名字
                        // 名字默认有
                        string warriorName = warriors[k].warrior.GetStringProp(EWarriorStringProps.WarriorStringProps_Nick);
                        // An empty nickname falls back to the item name from config; either way
                        // the quality colour prefix is added.
                        if (string.IsNullOrEmpty(warriorName))
                        {
                            warriorName = item.m_ItemName;
                        }
                        LanguageManager.Instance.SetSpriteText(warriorTr.FindChild("L04").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + warriorName);

                        // 等级
                        // 先设置啊
                        uint nowLevel = warriors[k].warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level);
                        LanguageManager.Instance.SetSpriteText(warriorTr.FindChild("L01").GetComponent<UILabel>(), nowLevel.ToString());
                        // 播个动画
                        uint oldLevel = nowLevel;
                        // Without a stored pre-fight level the old level equals the current one,
                        // so the level-up effect stays hidden.
                        if (m_WarriorLevelInfo.ContainsKey(warriors[k].warrior.templateId))
                        {
                            oldLevel = m_WarriorLevelInfo[warriors[k].warrior.templateId];
                        }
                        warriorTr.FindChild("ShengJi_Ani").gameObject.SetActive(nowLevel > oldLevel);

                        // 血条
                        UISlider slider = warriorTr.FindChild("Progress Bar").GetComponent<UISlider>();
                        uint levelUpExp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).
                            GetLevelUpExpByLevel(m_WarriorLevelInfo[warriors[k].warrior.templateId],
                            (EItemQuality)item.Quality);
                        // This first value is replaced two lines below; only the later assignment
                        // is what the slider shows.
                        slider.value = (float)m_warriorExpInfo[warriors[k].warrior.templateId] / (float)levelUpExp;

                        // 战士当前经验值/战士当前经验上限        
                        levelUpExp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).
                            GetLevelUpExpByLevel(nowLevel,
                            (EItemQuality)item.Quality);
                        // Slider value is the fraction of the current level plus the levels
                        // gained. Example: stored level 5, now 6, exp 30 of 100 needed gives
                        // 30/100 + 6 - 5 = 1.3.
                        slider.value = ((float)warriors[k].warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Exp) / (float)levelUpExp) + (float)nowLevel - (float)m_WarriorLevelInfo[warriors[k].warrior.templateId];                        
                    }

                    // Rewards are listed after all warrior slots have been set so both appear
                    // together.
                    ShowRewardOnEndPanel();
                }
            }
            else
            {
                ShowRewardOnEndPanel();
            }        
        }

        // Help 获取加成游戏再提示--战斗结束界面打开
        if (HelpManager.Instance() != null && HelpManager.Instance().IsInHelp())
        {
            // During the tutorial the same condition first completes the current help step and
            // then triggers the next one waiting on the end dialog opening.
            HelpStepTriggerCondition cond = new HelpStepTriggerCondition
            {
                condType = HelpStepTriggerConditionType.Cond_FightSceneDialogOpen
            };
            HelpManager.Instance().OnFinishStepTrigger(cond);
            HelpManager.Instance().OnStepTrigger(cond);            
        }
    }

    /// <summary>
    /// Reached from the tiger TweenScale; passes ShowX2Anim by name so it runs after the reward
    /// slots finish sliding in.
    /// </summary>
    private void OnAllOutAnimEnd()
    {
        ShowRewardOnEndPanel("ShowX2Anim");  
    }

    /// <summary>
    /// Adds the x2 multiplier effect under joustWin/X2parant; runs only through the Invoke
    /// scheduled by ShowRewardOnEndPanel.
    /// </summary>
    private void ShowX2Anim()
    {
        SpriteLink victoryLink = nowEndEvaluateGO.GetComponent<SpriteLink>();
        Transform tr = victoryLink.GetTransform("joustWin");
        SpriteLink jWinLink = tr.GetComponent<SpriteLink>();
        Transform parentTr = jWinLink.GetTransform("X2parant");
        UIHelper.AddChild(parentTr.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_JoustMultiTwo)); ;
    }

    /// <summary>
    /// Fills reward slots from m_lootReward, then slides them in from the right one after another.
    /// endCall, if not empty, names a method of this component run when the last slot lands. With
    /// no loot reward nothing is shown and endCall is never invoked.
    /// </summary>
    private void ShowRewardOnEndPanel(string endCall = "")
    {
        if (m_lootReward != null)
        {
            SpriteLink victoryLink = nowEndEvaluateGO.GetComponent<SpriteLink>();
            List<PBUIntPair> info = GetTemplatesFromLootReward(m_lootReward);

            Transform[] rewardTrArr = victoryLink.GetTransformArr("rewards");
            int index = 0;
            // k walks the loot entries while index counts filled slots, so an entry without item
            // config leaves no gap in the row.
            for (int k = 0; (k < info.Count) && (k < rewardTrArr.Length); ++k)
            {
                ItemBase item = ConfigInstance.Instance().GetItem(info[k].first);
                if (item == null)
                {
                    continue;
                }

                Transform rewardTr = rewardTrArr[index];

                IconDynAtlasManager.Instance.SetSprite(rewardTr.FindChild("Icon").GetComponent<UISprite>(), item.m_AtlasPath, item.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(rewardTr.FindChild("bg").GetComponent<UISprite>(), item.Quality);
                rewardTr.FindChild("Sign").gameObject.SetActive(false);
                // Card fragments get the "acupoint.hun" tag; the other fragment kinds below get
                // "static.lack".
                if (item.ItemType == (uint)EItemType.IT_CardFragment)
                {
                   rewardTr.FindChild("Sign").gameObject.SetActive(true);
                   LanguageManager.Instance.SetSpriteTextWithStringId(rewardTr.FindChild("Sign/Label").GetComponent<UILabel>(), "acupoint.hun");
                }
                else if (item.ItemType == (uint)EItemType.IT_CardFragment || item.ItemType == (uint)EItemType.IT_SkillFragment ||
                    item.ItemType == (uint)EItemType.IT_OrgAirFragment || item.ItemType == (uint)EItemType.IT_CardFragment || item.ItemType == (uint)EItemType.IT_EquipFragment)
                {
                    // The Sign child is shared by both tags and was hidden above, so only
                    // fragments show it.
                    rewardTr.FindChild("Sign").gameObject.SetActive(true);
                    LanguageManager.Instance.SetSpriteTextWithStringId(rewardTr.FindChild("Sign/Label").GetComponent<UILabel>(), "static.lack");
                }

                // 名称                
                string warriorName = string.Empty;
                // White items get no colour prefix; other qualities prepend their quality colour
                // string to the name.
                if (item.Quality != (uint)EItemQuality.IQ_WHITE)
                {
                    warriorName = Consts.ItemQualityColorStr[(EItemQuality)item.Quality];
                }
                LanguageManager.Instance.SetSpriteText(rewardTr.FindChild("L04").GetComponent<UILabel>(), warriorName + item.m_ItemName);

                // 数量
                LanguageManager.Instance.SetSpriteText(rewardTr.FindChild("L05").GetComponent<UILabel>(), string.Empty + info[k].second);

                index++;
            }

            // 体力		
            if (index < rewardTrArr.Length)
            {
                // Action-force awards are appended after the item slots, each using the next free
                // slot with a white frame and the award's value as count.
                for (int i = 0; i < m_lootReward.param_awards.Count; i++)
                {
                    if (m_lootReward.param_awards[i].param_award_type == (int)(EParamAwardType.PAT_ActionForce))
                    {
                        Transform rewardTr = rewardTrArr[index];
                        UIHelper.InitRewardParamSprite(rewardTr.FindChild("Icon").GetComponent<UISprite>(), (EParamAwardType)(int)(EParamAwardType.PAT_ActionForce));
                        UIHelper.SetQualitySpriteByQuality(rewardTr.FindChild("bg").GetComponent<UISprite>(), (uint)(EItemQuality.IQ_WHITE));
                        rewardTr.FindChild("Sign").gameObject.SetActive(false);

                        LanguageManager.Instance.SetSpriteText(rewardTr.FindChild("L04").GetComponent<UILabel>(), LanguageManager.Instance.GetTextById(((EParamAwardType)(EParamAwardType.PAT_ActionForce)).ToString()));
                        LanguageManager.Instance.SetSpriteText(rewardTr.FindChild("L05").GetComponent<UILabel>(), string.Empty + m_lootReward.param_awards[i].value);
                        index++;
                    }
                }
            }

            // Requests the open-modal clip before the per-slot sound calls are scheduled below.
            ResourceLoader.LoadResourceByName(Consts.AudioPath + Consts.Audio_Ani + Consts.AU_OpenModal, typeof(AudioClip));

            // Slots are 125 apart and centred on x = 0. Example: 3 slots give start = -(3-1)*125/2
            // = -125, so targets -125, 0 and 125, each starting 800 further right.
            float eX = 125;
            float start = -(index - 1) * eX / 2;
            for (int i = 0; i < index; i++)
            {
                rewardTrArr[i].localScale = new Vector3(0.9f, 0.9f, 1);
                rewardTrArr[i].localPosition = new Vector3(start + eX * i + 800, 29, 0);

                TweenPosition tp = rewardTrArr[i].gameObject.AddComponent<TweenPosition>();
                tp.from = new Vector3(start + eX * i + 800, 29, 0);
                tp.to = new Vector3(start + eX * i, 29, 0);
                tp.duration = 0.25f;
                // Each slot starts 0.1 s after the previous one, and its sound is scheduled for
                // the same moment.
                tp.delay = i * 0.1f;
                tp.method = UITweener.Method.BounceOut;

                Invoke("PlayOpenPanelSound", tp.delay);
            }

            if (endCall != string.Empty)
            {
                // The last slot starts at (index-1)*0.1 s and lasts 0.25 s, so endCall fires as it
                // lands; with 3 slots that is 0.45 s.
                Invoke(endCall, (index - 1) * 0.1f + 0.25f);
            }
        }
    }

    /// <summary>
    /// Invoked once per reward slot at that slot's tween delay, so the sound repeats for each slot
    /// arriving.
    /// </summary>
    private void PlayOpenPanelSound()
    {
        AudioClip ac = ResourceLoader.LoadResourceByName(Consts.AudioPath + Consts.Audio_Ani + Consts.AU_OpenModal, typeof(AudioClip)) as AudioClip;
        SoundManager.Instance().PlayEffect(ac);
    }

    /// <summary>
    /// Tween callback that makes the icon's parent frame visible by restoring its scale to one.
    /// </summary>
    private void ShowWarriorIconBG(UITweener tween)
    {
        tween.transform.parent.localScale = Vector3.one;
    }

    /// <summary>
    /// Tween callback whose data carries a bool. It toggles the parent's "levelup" mark and, on
    /// upgrade, adds the disciple level-up effect onto the moving icon.
    /// </summary>
    private void OnWarriorIconMoveEnd(UITweener tween)
    {
        bool isUpgrade = (bool)tween.data;
        SpriteLink link = tween.transform.parent.GetComponent<SpriteLink>();
        link.GetTransform("levelup").gameObject.SetActive(isUpgrade);
        if (isUpgrade == true)
        {
            UIHelper.AddChild(tween.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani013_DiZiShengJi)); ;
        }
    }

    #endregion

    #region Meet
    /// <summary>
    /// Only records the encounter in fields; nothing in this part reads meetExpert or its type and
    /// time.
    /// </summary>
    public void MeetExpert(uint type, uint time)
    {
        meetExpert = true;
        meetExpertType = type;
        meetExpertLastTime = time;
    }

    /// <summary>
    /// Stores the joust notification and sets meetJoust; the stored value is read back through
    /// JoustRole.
    /// </summary>
    public void MeetJoust(GCAddJoustRoleNtf _joustRole)
    {
        joustRole = _joustRole;
        meetJoust = true;
    }

    public GCAddJoustRoleNtf JoustRole
    {
        get { return joustRole; }        
    }

    /// <summary>
    /// Records the mysterious shop appearance and its data in fields for code outside this part.
    /// </summary>
    public void MeetMysteriousStore(GCAppearNpcShopNtf data)
    {
        meetMysteriousStore = true;
        meetMysteriousData = data;
    }
    #endregion  //Meet

    #region TALK  

    /// <summary>
    /// Prepares a dialogue after a fight. It switches to the talk music, hides the bottom UI and
    /// puts every living or dead character on both sides back at its slot. Each is idle and revived
    /// before InitTalk runs.
    /// </summary>
    private void InitEndTalk(uint talkId, OnTalkEndDel del, object data)
    {
        SoundManager.Instance().PlayMusic(FIGHT_TALK_MUSIC_PATH);
        // Scale zero hides the bottom UI without deactivating it.
        spriteLink.GetTransform("bottomUI").localScale = Vector3.zero;

        // 状态还原
        foreach (uint ori in leftNowFighter.fightCharactors.Keys)
        {
            // Resets position, rotation and scale so characters moved or tilted during the fight
            // stand in their formation for the talk.
            OneCharactor oc = leftNowFighter.fightCharactors[ori];
            oc.transform.localPosition = GetCharPos(ori, true);
            oc.transform.localEulerAngles = Vector3.zero;
            oc.transform.localScale = Vector3.one;
            oc.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true);
            oc.ReBirth();
        }
        foreach (uint ori in rightNowFighter.fightCharactors.Keys)
        {
            OneCharactor oc = rightNowFighter.fightCharactors[ori];
            oc.transform.localPosition = GetCharPos(ori, false);
            oc.transform.localEulerAngles = Vector3.zero;
            oc.transform.localScale = Vector3.one;
            oc.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true);
            oc.ReBirth();
        }
        // Clears isPlaying before the talk starts; the dialogue runs with the fight marked as not
        // playing.
        isPlaying = false;
        InitTalk(talkId, del, data);
    }

    /// <summary>
    /// Loads the talk lines for talkId and starts the intro. Hide lines are dropped. With no lines
    /// left, OnTalkEnd runs at once and no UI changes. Otherwise the top UI is hidden, the black
    /// bars scale open over 0.5 s, and the lower bar's finish calls Talk.
    /// </summary>
    private void InitTalk(uint talkId, OnTalkEndDel del, object data)
    {
        // The delegate and its data are stored before any early return, so OnTalkEnd can call back
        // even when no lines exist.
        SetCurrentFightState(EFightState.EFS_Waiting);
        fightTalkDetailIndex = 0;
        onTalkEndDel = del;
        endTalkDelData = data;
        details.Clear();
        List<FightTalkBase> detailList = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FightTalk) as FightTalkConfig).GetFightTalkById(talkId);
        // A talk id missing from the table, or with no lines, goes straight to the end callback.
        if (detailList == null || detailList.Count == 0)
        {
            // 表里没配对话,直接播下一步
            OnTalkEnd();
            return;
        }
        for (int i = 0; i < detailList.Count; ++i)
        {
            if (detailList[i].actionType == (uint)ENFightTalkActionType.ENFTAT_Hide)
            {
                continue;
            }
            details.Add(detailList[i]);
        }
        // All lines can be Hide actions, which also ends the talk immediately.
        if (details.Count == 0)
        {
            OnTalkEnd();
            return;
        }
        fightUI.FindChild("TopUI").gameObject.SetActive(false);
        Rect rect0 = ISceneController.Instance.GetScreenSizeOfCamera(0);

        Transform blackBg = fightUI.FindChild("talkBlackBG");
        Transform upBg = blackBg.FindChild("up");
        // Each bar is a screen-wide strip one eighth of the screen high, anchored at the top and
        // bottom edges; width gets 10 extra and height 1 extra pixel of margin.
        upBg.localPosition = new Vector3(0, rect0.height / 2, 0);
        UISprite spr = upBg.GetComponent<UISprite>();
        spr.width = (int)rect0.width + 10;
        spr.height = (int)rect0.height / 8 + 1;
        float fly = 0.5f;
        TweenScale ts = upBg.GetComponent<TweenScale>();
        ts.from = new Vector3(1, 0, 1);
        ts.to = Vector3.one;
        ts.duration = fly;
        ts.ResetToBeginning();
        ts.enabled = true;
        Transform downBg = blackBg.FindChild("down");
        downBg.localPosition = new Vector3(0, -rect0.height / 2, 0);
        spr = downBg.GetComponent<UISprite>();
        spr.width = (int)rect0.width + 10;
        spr.height = (int)rect0.height / 8 + 1;
        ts = downBg.GetComponent<TweenScale>();
        ts.from = new Vector3(1, 0, 1);
        ts.to = Vector3.one;
        ts.duration = fly;
        ts.ResetToBeginning();
        ts.enabled = true;
        // Only the lower bar's tween calls Talk; both bars share the same duration, so the first
        // line starts when both are open.
        ts.callWhenFinished = "Talk";
        ts.eventReceiver = gameObject;
        Transform aniTrans = blackBg.FindChild("ani");
        aniTrans.gameObject.SetActive(true);
        // Places the animation strip inside the lower bar, centred vertically on it.
        aniTrans.transform.localPosition = new Vector3(0, -rect0.height * 0.5f + spr.height * 0.5f + 1, 0);
        aniTrans.transform.localScale = Vector3.one;

        // This TweenPosition is looked up again by OnClickNext to move fightRoot back to zero, so
        // it must exist before the talk closes.
        TweenPosition tp = fightRoot.gameObject.AddComponent<TweenPosition>();
        tp.from = fightRoot.localPosition;
        tp.to = new Vector3(0, 20, 0);
        tp.duration = fly;
    }

    #region BARRAGE

    /// <summary>
    /// Pair of step indices used for staged loading; the fields carry no rule here.
    /// </summary>
    private class StepLoadRange
    {
        public int startIndex;
        public int endIndex;
    }

    /// <summary>
    /// Starts the scrolling comments for the current dungeon, using startFightData as an object
    /// array whose first element is the dungeon id. A dungeon with no barrage strings shows none.
    /// Otherwise one chain starts in the top bar with no delay and one in the bottom bar with a
    /// random delay.
    /// </summary>
    private void Barrage()
    {
        object[] allData = startFightData as object[];
        uint dungeonId = (uint)allData[0];
        DungeonBase sbcm = ConfigInstance.Instance().GetDungeon(dungeonId);
        if (sbcm.barrageStrings.Count == 0)
        {
            return;
        }
        allStrings = sbcm.barrageStrings;

        // availableStrings is a pool drawn without repeats; InitSingleBarrage refills it from
        // allStrings once it runs empty.
        availableStrings.Clear();
        availableStrings.AddRange(sbcm.barrageStrings);

        InitSingleBarrage(true, true);
        InitSingleBarrage(false, false);
    }

    /// <summary>
    /// Spawns one label as a copy of the template "label" with random size, colour and text, and
    /// scrolls it right to left inside the top or bottom bar. When its tween starts,
    /// CallCreateNextLabel spawns the next one in the same bar, so each bar keeps a chain going
    /// until OnClickNext destroys the labels.
    /// </summary>
    private void InitSingleBarrage(bool up, bool ShowRightNow = false, float time = 0, float lastWidth = 0)
    {
        // Refilling only when empty means every string is shown once before any string repeats.
        if (availableStrings.Count == 0)
        {
            availableStrings.AddRange(allStrings);
        }
        Rect rect = ISceneController.Instance.GetScreenSizeOfCamera(0);
        Transform blackBg = fightUI.FindChild("talkBlackBG");
        UILabel orLabel = blackBg.FindChild("label").GetComponent<UILabel>();
        GameObject newGO = UIHelper.AddChild(fightUI.FindChild("talkBlackBG").gameObject, orLabel.gameObject); ;
        allTextGos.Add(newGO);
        UILabel newLabel = newGO.GetComponent<UILabel>();

        // Despite its name, this value is the random font size.
        int allSpeed = UnityEngine.Random.Range(textMinSize, textMaxSize);
        newLabel.fontSize = allSpeed;

        int allStringIndex = UnityEngine.Random.Range(0, availableStrings.Count);

        int allTCIndex = UnityEngine.Random.Range(0, colorTC.Length);
        LanguageManager.Instance.SetSpriteText(newLabel, colorTC[allTCIndex] + availableStrings[allStringIndex]);
        // Removing the drawn string keeps it out of later draws until the pool is refilled.
        availableStrings.RemoveAt(allStringIndex);

        int maxRange = 0;
        int minRange = 0;
        if (up == true)
        {
            UISprite topBlackBg = blackBg.FindChild("up").GetComponent<UISprite>();
            // Keeps the label inside the bar band. Example for the top bar: screen height 640, bar
            // 81, label 30 gives maxRange 290 and minRange 269, so y is 269 to 289 because the int
            // Range excludes its maximum.
            maxRange = (int)rect.height / 2 - newLabel.height;
            minRange = (int)rect.height / 2 - topBlackBg.height + newLabel.height;            
        }
        else
        {
            UISprite downBlackBg = blackBg.FindChild("down").GetComponent<UISprite>();
            maxRange = -(int)rect.height / 2 + newLabel.height;
            minRange = -(int)rect.height / 2 + downBlackBg.height - newLabel.height;
        }
        int nowPositionY = UnityEngine.Random.Range(minRange, maxRange);
        // Labels start 20 pixels past the right screen edge so they scroll in from off screen.
        newLabel.transform.localPosition = new Vector3(rect.width / 2 + 20, nowPositionY, 0);

        // The end x is the full screen width plus the label's own width to the left, far enough
        // for the label to leave the screen. Example: width 960, label 200 gives -1160.
        int toPositionX = -(int)rect.width - newLabel.width;

        TweenPosition tp = newGO.AddComponent<TweenPosition>();
        tp.from = newLabel.transform.localPosition;
        tp.to = new Vector3(toPositionX, nowPositionY, 0);
        // Three timing cases: start now with random speed; a first label with a random delay; or a
        // follow-up timed after the previous label.
        if (ShowRightNow == true)
        {
            float moveSpeed = UnityEngine.Random.Range(textMinMoveSpeed, textMaxMoveSpeed);
            // Duration is |toPositionX| divided by speed, not the true travel distance. Example:
            // -1160 at speed 100 gives 11.6 s.
            tp.duration = Mathf.Abs(toPositionX / moveSpeed);
        }
        else if (time == 0)
        {
            tp.delay = UnityEngine.Random.Range(0, maxWaitTime);
            float moveSpeed = UnityEngine.Random.Range(textMinMoveSpeed, textMaxMoveSpeed);
            tp.duration = Mathf.Abs(toPositionX / moveSpeed);
        }
        else
        {
            // 计算等待时间
            float lastSpeed = Mathf.Abs(toPositionX / time);
            // lastSpeed is recovered from the previous label's duration, and lastWidth / lastSpeed
            // is the time that label needs to move its own width. Example: 1160 / 11.6 = 100, and
            // width 200 gives 2 s.
            float waitTimeSpan = lastWidth / lastSpeed;

            // The new label waits at least that gap plus up to maxWaitTime, so it starts behind
            // the previous one.
            tp.delay = UnityEngine.Random.Range(waitTimeSpan, waitTimeSpan + maxWaitTime);

            float moveSpeed = 0;
            // If it starts before the previous label finishes, remainSpeed is the speed that would
            // reach the end together with it. Picking at or below that keeps the new label from
            // catching up. Example: delay 3 s, time 11.6 s gives 1160 / 8.6, about 134.9.
            if (tp.delay < time)
            {
                float remainSpeed = Mathf.Abs(toPositionX / (time - tp.delay));
                // remainSpeed below the minimum allows any speed from 0 to remainSpeed. Between
                // min and max, the range is capped at remainSpeed. Above max, the normal range
                // already stays behind.
                if (textMinMoveSpeed >= remainSpeed)
                {
                    moveSpeed = UnityEngine.Random.Range(0, remainSpeed);
                }
                else if (textMaxMoveSpeed >= remainSpeed)
                {
                    moveSpeed = UnityEngine.Random.Range(textMinMoveSpeed, remainSpeed);
                }
                else
                {
                    moveSpeed = UnityEngine.Random.Range(textMinMoveSpeed, textMaxMoveSpeed);
                }
            }
            else
            {
                moveSpeed = UnityEngine.Random.Range(textMinMoveSpeed, textMaxMoveSpeed);
            }

            tp.duration = Mathf.Abs(toPositionX / moveSpeed);            
        }
        // The start callback, not the finish, chains the next label so the bar refills while this
        // one is still moving; tp.data tells which bar.
        tp.callWhenStarted = "CallCreateNextLabel";
        tp.startEventReceiver = gameObject;
        tp.data = up;

        // Finished labels remove themselves from allTextGos so the close cleanup only sees live
        // ones.
        tp.callWhenFinished = "DestroySelf";
        tp.eventReceiver = gameObject;
    }

    private void DestroySelf(UITweener tween)
    {
        allTextGos.Remove(tween.gameObject);
        UnityEngine.Object.Destroy(tween.gameObject);
    }

    /// <summary>
    /// Passes this label's duration and width so the next label's delay and speed can be timed
    /// against it.
    /// </summary>
    private void CallCreateNextLabel(UITweener tween)
    {
        bool up = (bool)tween.data;
        UILabel newLabel = tween.GetComponent<UILabel>();
        InitSingleBarrage(up, false, tween.duration, newLabel.width);
    }

    #endregion

    /// <summary>
    /// Plays the line at fightTalkDetailIndex and advances the index. Type 1 shows a speech bubble
    /// that waits for a click through OnClickNext. Type 3 runs characters into their slots and
    /// advances when the first arrives. Any other type logs an error and only advances the index.
    /// </summary>
    private void Talk(UITweener tween = null)
    {
        // Barrage starts only on the first line of a common fight, once per talk.
        if(_fightType == FightType.Common && fightTalkDetailIndex == 0)
        {
            Barrage();
        }
        FightTalkBase detail = details[fightTalkDetailIndex];
        switch (detail.actionType)
        {
            case 1:
                {
                    // 对话                                        
                    GameObject bubble = null;
                    // fighterId 1 is the left side; each side's bubble is created once and reused,
                    // with clicks routed to OnClickNext.
                    if (detail.fighterId == 1)
                    {
                        if (bubbleLeft == null)
                        {
                            bubbleLeft = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_TalkBubbleLeft));
                            UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(bubbleLeft);
                            buttonMessage.target = this.gameObject;
                            buttonMessage.functionName = "OnClickNext";
                        }
                        bubble = bubbleLeft;
                        // Shrinks the other side's bubble if it is visible, so only one bubble
                        // shows at a time.
                        if (bubbleRight != null && bubbleRight.transform.localScale != Vector3.zero)
                        {
                            TweenScale tws = bubbleRight.GetComponent<TweenScale>();
                            tws.from = Vector3.one;
                            tws.to = Vector3.zero;
                            tws.delay = 0;
                            tws.duration = 0.15f;
                            // Clearing the callback keeps this shrink from calling TweenEnd; it is
                            // set back to TweenEnd when that bubble grows again.
                            tws.callWhenFinished = string.Empty;
                            tws.ResetToBeginning();
                            tws.enabled = true;
                        }
                    }
                    else
                    {
                        if (bubbleRight == null)
                        {
                            bubbleRight = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_TalkBubbleRight));
                            UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(bubbleRight);
                            buttonMessage.target = this.gameObject;
                            buttonMessage.functionName = "OnClickNext";
                        }
                        bubble = bubbleRight;
                        if (bubbleLeft != null && bubbleLeft.transform.localScale != Vector3.zero)
                        {
                            TweenScale tws = bubbleLeft.GetComponent<TweenScale>();
                            tws.from = Vector3.one;
                            tws.to = Vector3.zero;
                            tws.delay = 0;
                            tws.duration = 0.15f;
                            tws.callWhenFinished = string.Empty;
                            tws.ResetToBeginning();
                            tws.enabled = true;
                        }
                    }
                    bubble.transform.localScale = Vector3.zero;
                    // While tweening is set, OnClickNext ignores clicks until the bubble's grow
                    // tween calls TweenEnd.
                    tweening = true;

                    TweenScale bubbleTween = bubble.GetComponent<TweenScale>();
                    // The first use adds and configures the TweenScale; later uses reset the
                    // existing one so it replays.
                    if (bubbleTween == null)
                    {
                        bubbleTween = bubble.AddComponent<TweenScale>();
                        bubbleTween.method = UITweener.Method.EaseIn;
                        bubbleTween.from = Vector3.zero;
                        bubbleTween.to = Vector3.one;
                        bubbleTween.duration = 0.2f;
                        bubbleTween.callWhenFinished = "TweenEnd";
                        bubbleTween.eventReceiver = this.gameObject;
                    }
                    else
                    {
                        bubbleTween.from = Vector3.zero;
                        bubbleTween.to = Vector3.one;
                        bubbleTween.duration = 0.2f;
                        bubbleTween.callWhenFinished = "TweenEnd";
                        bubbleTween.eventReceiver = this.gameObject;
                        bubbleTween.delay = 0;
                        bubbleTween.ResetToBeginning();
                        bubbleTween.enabled = true;
                    }

                    // A pos of 9 or more is not a slot and falls back to that side's leader. The
                    // bubble sits 225 above the speaker, shifted 85 inward horizontally and 150
                    // forward in z.
                    uint charPos = detail.pos;
                    float delta = 0;
                    if (detail.fighterId == 1)
                    {
                        if (charPos >= 9u)
                            charPos = leftNowFighter._leaderPos;
                        delta = 85;
                    }
                    else
                    {
                        if (charPos >= 9u)
                            charPos = rightNowFighter._leaderPos;
                        delta = -85;
                    }
                    Vector3 position = GetCharPos(charPos, detail.fighterId == 1);
                    bubble.gameObject.SetActive(true);
                    bubble.transform.localPosition = new Vector3(position.x + delta, position.y + 225, -150);
                    UILabel content = NGUITools.GetComponentInChildren<UILabel>(bubble);
                    LanguageManager.Instance.SetSpriteTextWithStringId(content, detail.detailId);
                    break;
                }
            case 3:
                {
                    // 一波接着一波人冲上去                    
                    int started = 0;
                    // Characters in actionPos start half a screen width left of their slots and
                    // tween in over 0.25 s; started counts only those that exist.
                    for (int i = 0; i < detail.actionPos.Count; ++i)
                    {
                        uint contrlId = detail.fighterId;
                        OneCharactor oneChar = GetCharactor(contrlId, detail.actionPos[i]);
                        if (oneChar == null)
                        {
                            // A missing character is skipped; the other runners still run in.
                            continue;
                        }
                        oneChar.PlayAnim(OneCharactor.CharactorAnim.Anim_Run, true, null, false, 1);
                        // 动画的speed                    

                        Keyframe[] slowStartSpeed = new Keyframe[3];
                        // Keys give a fast start that eases toward the end; this curve is not
                        // assigned to the tween below.
                        slowStartSpeed[0] = new Keyframe(0, 0);
                        slowStartSpeed[1] = new Keyframe(0.202f, 0.783f);
                        slowStartSpeed[2] = new Keyframe(1, 1f);
                        AnimationCurve ac = new AnimationCurve(slowStartSpeed);
                        TweenPosition tp = oneChar.GetComponent<TweenPosition>();
                        if (tp == null)
                        {
                            tp = oneChar.gameObject.AddComponent<TweenPosition>();
                        }
                        Vector3 position = GetCharPos(detail.actionPos[i], detail.fighterId == 1);
                        oneChar.transform.localPosition = new Vector3(position.x - Screen.width / 2, position.y, position.z);
                        tp.duration = 0.25f;
                        tp.from = oneChar.transform.localPosition;
                        tp.to = position;
                        tp.callWhenFinished = "CalllNextAction";
                        tp.eventReceiver = gameObject;
                        // The arrival order is stored in tp.data; only the first runner's finish
                        // (data 0) advances the talk in CalllNextAction.
                        tp.data = started++;
                        tp.ResetToBeginning();
                        tp.enabled = true;

                        UIHelper.AddChild(oneChar.statusAnchorBack, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_TuoWei));
                    }
                    // When no character existed, nothing would call back. The index is advanced
                    // here and the return skips the final increment, so the talk still moves on by
                    // one line.
                    if (started == 0)
                    {
                        fightTalkDetailIndex++;
                        OnClickNext();
                        return;
                    }
                    break;
                }
            default:
                {
                    Debug.LogError("Error Action Type:" + (ENFightTalkActionType)detail.actionType);
                    break;
                }
        }
        fightTalkDetailIndex++;
    }

    /// <summary>
    /// Tween callback for runners: each returns to idle on arrival, and only the one with data 0
    /// triggers the next line.
    /// </summary>
    private void CalllNextAction(UITweener tween)
    {
        if (tween != null)
        {
            OneCharactor oneChar = tween.GetComponent<OneCharactor>();
            oneChar.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true, null, false);
            int index = (int)tween.data;
            if (index == 0)
            {
                OnClickNext();
            }
        }
    }

    /// <summary>
    /// Finish callback of a bubble's grow tween; re-enables clicks in OnClickNext.
    /// </summary>
    private void TweenEnd()
    {
        tweening = false;
    }

    /// <summary>
    /// Bubble click and runner arrival both land here. With lines left it plays the next one.
    /// Otherwise it closes the bars, moves fightRoot back to zero, destroys all barrage labels,
    /// hides both bubbles and calls OnTalkEnd.
    /// </summary>
    private void OnClickNext()
    {
        // Clicks during a bubble's grow animation are dropped so a line cannot be skipped half
        // shown.
        if (tweening == true)
        {
            return;
        }
        if (fightTalkDetailIndex < details.Count)
        {
            Talk();
        }
        else
        {
            // Resetting the index and list here lets a later InitTalk start cleanly.
            fightTalkDetailIndex = 0;
            details.Clear();
            fightUI.FindChild("TopUI").gameObject.SetActive(true);
            Transform blackBg = fightUI.FindChild("talkBlackBG");
            Transform aniTrans = blackBg.FindChild("ani");
            aniTrans.transform.localScale = Vector3.zero;
            aniTrans.gameObject.SetActive(false);
            Transform upBg = blackBg.FindChild("up");
            float fly = 0.5f;
            TweenScale ts = upBg.GetComponent<TweenScale>();
            // The bars reverse from full size back to zero height over the same 0.5 s used to open
            // them.
            ts.to = new Vector3(1, 0, 1);
            ts.from = Vector3.one;
            ts.duration = fly;
            ts.ResetToBeginning();
            ts.enabled = true;
            Transform downBg = blackBg.FindChild("down");
            ts = downBg.GetComponent<TweenScale>();
            ts.to = new Vector3(1, 0, 1);
            ts.from = Vector3.one;
            ts.duration = fly;
            ts.ResetToBeginning();
            ts.enabled = true;
            // The lower bar's finish callback is cleared so closing does not call Talk again.
            ts.callWhenFinished = string.Empty;
            ts.eventReceiver = null;

            // This relies on the TweenPosition added in InitTalk; without it the close path fails
            // here.
            TweenPosition tp = fightRoot.GetComponent<TweenPosition>();
            tp.from = fightRoot.localPosition;
            tp.to = Vector3.zero;
            tp.duration = fly;
            tp.ResetToBeginning();
            tp.enabled = true;
            // 清理

            for (int i = 0; i < allTextGos.Count; ++i)
            {
                // Entries already destroyed are skipped before the list is cleared.
                if (allTextGos[i] != null)
                    UnityEngine.Object.Destroy(allTextGos[i]);
            }
            allTextGos.Clear();

            if (bubbleLeft != null)
            {
                bubbleLeft.gameObject.SetActive(false);
            }
            if (bubbleRight != null)
            {
                bubbleRight.gameObject.SetActive(false);
            }

            // Runs last, after the UI is restored, so the callback sees the normal fight UI.
            OnTalkEnd();
        }
    }

    /// <summary>
    /// Calls the delegate stored by InitTalk, if any.
    /// </summary>
    private void OnTalkEnd()
    {
        if (onTalkEndDel != null)
        {
            onTalkEndDel();
        }
    }

    private enum strengthenType
    {
        equipStrengthen = 0,
        SkillUpgrade = 1,
        AcupointUpgrade = 2,
        Develop = 3,
        InstallCard = 4,
        InstallEquip = 5,
        InstallSkill = 6,
        ChangeForm = 7,
    }

    #endregion

    #region COMPOSE SKILL

    /// <summary>
    /// Per-skill data for combined skills: the skill config, a current anger value, a flag for a
    /// missing warrior and the skill's game object.
    /// </summary>
    private class ComposeSkillInfo
    {
        public ComposeSkillBase csb;
        public uint nowAnger;
        public bool lackWarrior;        
        public GameObject CSGO;
    }

    #endregion

}
